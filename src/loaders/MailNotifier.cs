/*
 * Declares NotifyMe, taking the launcher, with an empty body.
 */
namespace RFCLauncher.loaders {
    public static class MailNotifier {
        public static void NotifyMe(Launcher launcher) {
            
        }
    }
}
