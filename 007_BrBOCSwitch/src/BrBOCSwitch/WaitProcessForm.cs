/*
 * A modal wait dialog that runs a MAC-to-IP network search on a background worker and closes
 * itself when the search ends. ShowForm_DeviceSearch creates the form, and the constructor starts
 * the worker. ShowDialog then blocks until the completion handler calls Close. After that the IP
 * address the worker stored in a field is read and the form is disposed. The label text and the
 * right-to-left layout follow the language ID, as the message boxes in Program do.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace BrBOCSwitch
{
    public class WaitProcessForm : System.Windows.Forms.Form
    {
        #region Variable

        // Target Device Info
        string macAddress;
        /// <summary>
        /// Written by the worker and read by ShowForm_DeviceSearch only after the dialog has
        /// closed; it is null when the search finds no match.
        /// </summary>
        string ipAddress;

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.ComponentModel.BackgroundWorker bgWorker;
        private System.Windows.Forms.Label label_PleaseWait;
        #endregion

        #region Constructor

        /// <summary>
        /// The Constructor.
        /// </summary>
        /// <param name="macAddress">MACAddress of the target device.</param>
        public WaitProcessForm(string macAddress)
        {
            // Must run first, because InitDialog and the event wiring below use the controls it
            // creates.
            this.InitializeComponent();

            // Set then network info to variable.
            this.macAddress = macAddress;

            // look the language set at system.
            this.InitDialog();

            // Both handlers are attached before RunWorkerAsync, so the completion event cannot
            // fire without a handler.
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork_DeviceSearch);
            this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);

            //--- Start the background work.
            this.bgWorker.RunWorkerAsync();
        }

        #endregion

        #region Private method

        /// <summary>
        /// Initialize WaitProcessDialog.
        /// </summary>
        private void InitDialog()
        {
            //--- RightToLeft
            if (LangInfo.GetLangId().Equals("14337"))
            {
                // Only language ID "14337" mirrors the layout. The caption is then set to a single
                // space, which replaces the designer caption with an empty-looking title.
                this.RightToLeft = RightToLeft.Yes;
            }

            //--- Drawing
            this.Text = " ";
            this.StartPosition = FormStartPosition.CenterScreen;

            //--- Get resource from ini file.
            LangResource langRes = new LangResource();
            this.label_PleaseWait.Text = langRes.GetResource(LangResource.OpenConstants.Wait);

        }

        #region Event handler

        /// <summary>
        /// Closing ends ShowDialog in ShowForm_DeviceSearch. An exception in the search still
        /// completes the worker, so the dialog closes and ipAddress stays null.
        /// </summary>
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //--- Close and release this dialog.
            this.Close();
        }

        /// <summary>
        /// Device search processing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgWorker_DoWork_DeviceSearch(object sender, DoWorkEventArgs e)
        {
            // Reset first, so a search that throws leaves null behind.
            this.ipAddress = null;

            this.ipAddress = DevSerach.SearchNetworkDevice.GetIpAddressFromMacAddress(this.macAddress);
        }

        #endregion

        #endregion

        #region Public method

        /// <summary>
        /// Show device search dialog.
        /// </summary>
        /// <param name="macAddress"></param>
        /// <returns>IPAddress</returns>
        public static string ShowForm_DeviceSearch(string macAddress)
        {
            // Stays null when no device matched the MAC address.
            string IPAddress = null;

            //--- Create device search dialog.
            WaitProcessForm form = new WaitProcessForm(macAddress);

            //--- Show dialog.
            form.ShowDialog();
            // Read before Dispose; the plain field keeps its value after the form has closed.
            IPAddress = form.ipAddress;
            //--- release dialog.
            form.Dispose();

            return IPAddress;
        }

        #endregion

        #region Generated method

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.label_PleaseWait = new System.Windows.Forms.Label();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaitProcessForm));
            this.SuspendLayout();
            // 
            // bgWorker
            // 
            this.bgWorker.WorkerSupportsCancellation = true;
            // 
            // label_PleaseWait
            // 
            this.label_PleaseWait.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_PleaseWait.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_PleaseWait.Location = new System.Drawing.Point(0, 0);
            this.label_PleaseWait.Name = "label_PleaseWait";
            this.label_PleaseWait.Size = new System.Drawing.Size(220, 95);
            this.label_PleaseWait.TabIndex = 0;
            this.label_PleaseWait.Text = "Please wait...";
            this.label_PleaseWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WaitProcessForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(220, 95);
            this.ControlBox = false;
            this.Controls.Add(this.label_PleaseWait);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaitProcessForm";
            this.Text = "WaitDeviceSearch";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
