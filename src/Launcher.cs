/*
 * Splash window that shows startup progress and, on first activation, drives the kernel startup
 * and later its shutdown. Launcher_Activated calls Startup.PowerOn on the UI thread and keeps the
 * GlobalMemory it returns. PowerOn reports through the public methods here: text lines, two
 * progress bars and status icons. It ends by handing over to the console through LaunchNewForm.
 * Closing the launcher runs Shutdown.PowerDown with the stored state, whether the close comes from
 * an error, from the console closing, or from CloseMe.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RFCKernel;

namespace RFCLauncher {
    public partial class Launcher : Form {
        private Boolean started = false;
        /// <summary>
        /// Null until the first activation; if the launcher closes before then, PowerDown gets null
        /// and only writes its status line.
        /// </summary>
        private GlobalMemory global;
        public delegate void ShowErrorDelegate(String text);
        public delegate void AddStatusImageDelegate(Image image);
        public delegate void AddStatusImageFromPathDelegate(String path);
        public delegate void AddTextDelegate(String text);
        public delegate void AddSubTextDelegate(String text);
        public delegate void UpdateProgressDelegate(int value);
        public delegate void UpdateSubProgressDelegate(int value);
        public delegate void ClearTextDelegate();
        public delegate void LaunchNewFormDelegate(Form form);
        public delegate void CloseMeDelegate();
        
        public Launcher() {
            InitializeComponent();
        }

        public void ShowError(String text) {
            DialogResult result = MessageBox.Show(text, "Startup error", MessageBoxButtons.OK);
            if(result == DialogResult.OK){
                CloseMe();
            }
        }

        public void AddText(String text) {
            // Update repaints at once, because PowerOn keeps the UI thread busy between its steps.
            LauncherBox.AppendText(text + "\r\n");
            this.Update();
        }

        public void AddSubText(String text) {
            LauncherBox.AppendText("---- " + text + "\r\n");
            this.Update();
        }

        public void UpdateSubProgress(int value) {
            // The bar keeps the default 0 to 100 range, so a value outside it throws; callers pass
            // 5 to 100.
            LauncherSubBar.Value = value;
            this.Update();
        }

        public void AddStatusImageFromPath(String path) {
            if (System.IO.File.Exists(path)) {
                PictureBox pb = new PictureBox();
                pb.Size = new Size(40, 40);
                pb.BackgroundImage = Image.FromFile(path);
                pb.BackgroundImageLayout = ImageLayout.Stretch;
                pb.BorderStyle = BorderStyle.FixedSingle;
                this.FlowLayout.Controls.Add(pb);
            }
        }

        public void AddStatusImage(Image image) {
            PictureBox pb = new PictureBox();
            pb.Size = new Size(40, 40);
            pb.BackgroundImage = image;
            pb.BackgroundImageLayout = ImageLayout.Stretch;
            pb.BorderStyle = BorderStyle.FixedSingle;
            // Each box is 40 pixels wide plus the default 3-pixel margins, so 46 pixels. The ten
            // icons Startup adds take 460 of the panel's 548 pixels and stay on one row.
            this.FlowLayout.Controls.Add(pb);
        }

        public void UpdateProgress(int value){
            LauncherBar.Value=value;
            this.Update();
        }

        public void ClearText() {
            LauncherBox.Clear();        
        }

        private void Launcher_Load(object sender, EventArgs e) {
        }

        public void LaunchNewForm(Form form) {
            form.Show();
            form.Select();
            // Only hides the launcher. Closing it would end the ApplicationContext, whose main
            // form is this launcher.
            this.Hide();
        }

        public void CloseHandler(object sender, FormClosingEventArgs e) {
            Close();
        }

        public void CloseMe() {
            this.Close();
        }

        private void Launcher_FormClosing(object sender, FormClosingEventArgs e) {
            Shutdown.PowerDown(global, this);
        }

        private void Launcher_Activated(object sender, EventArgs e) {
            if (!started) {
                // Set before PowerOn runs because PowerOn pumps messages through DoEvents. The
                // form can then be activated again while startup is still under way.
                started = true;
                this.global = Startup.PowerOn(this);
                if(this.global.LoadingError){
                    MessageBox.Show("Starting up error, view log file for details");
                    // Close runs PowerDown through FormClosing.
                    this.Close();
                }
            }
        }
    }
}
