/*
 * Builds a message dialog from a caption, a text and three integers. It sets the font size and the
 * picture first, widening the text when there is no picture. It then passes the chosen button
 * texts and results to setButtons, whose DialogResult values close the dialog with that result
 * when it is shown modally.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvriTec
{
    /// <summary>
    /// The message box behind AdvanceMsgBox: the text in one of five sizes, a picture of the step
    /// to take, and the buttons. The three numbers are the AdvanceMsgBoxButtons,
    /// AdvanceMsgBoxImage and AdvanceMsgBoxFontSize values.
    /// </summary>
    public class AdvanceMsgBoxForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private PictureBox picImage;
        private Label lblText;
        private Button btnFirst;
        private Button btnSecond;

        public AdvanceMsgBoxForm(string text, string caption, int buttons, int picture, int size)
        {
            InitializeComponent();
            Text = caption;
            lblText.Text = text;
            // size indexes the five point sizes, 0 to 4, and keeps the label's font family. For
            // example, 2 gives 11.25 points; any other value throws IndexOutOfRangeException.
            lblText.Font = new Font(lblText.Font.FontFamily, new float[] { 8.25F, 9.75F, 11.25F, 12F, 14.25F }[size]);
            switch ((AdvanceMsgBoxImage)picture)
            {
                case AdvanceMsgBoxImage.DisconnectUSB: picImage.Image = Properties.Resources.Disconnect_USB; break;
                case AdvanceMsgBoxImage.ConnectUSB: picImage.Image = Properties.Resources.Connect_USB; break;
                case AdvanceMsgBoxImage.PDMS_IgnitionOn: picImage.Image = Properties.Resources.PDMS_IgnitionOn; break;
                case AdvanceMsgBoxImage.PDMS_TrackButton: picImage.Image = Properties.Resources.PDMS_TrackButton; break;
                // With no picture, the label takes over the picture's space: its left edge moves
                // to 12 and its width grows from 236 to 436.
                case AdvanceMsgBoxImage.none:
                    picImage.Visible = false;
                    lblText.Left = picImage.Left;
                    lblText.Width += picImage.Width;
                    break;
                // An unlisted picture value shows a blank 200 by 150 bitmap, so the layout keeps
                // the gap.
                default: picImage.Image = new Bitmap(picImage.Width, picImage.Height); break;
            }
            switch ((AdvanceMsgBoxButtons)buttons)
            {
                case AdvanceMsgBoxButtons.YesNo:
                    setButtons("&Yes", DialogResult.Yes, "&No", DialogResult.No);
                    break;
                case AdvanceMsgBoxButtons.OkCancel:
                    setButtons("OK", DialogResult.OK, "Cancel", DialogResult.Cancel);
                    break;
                default:
                    // Any other button value gives a single button that returns OK, labelled with
                    // the enum name, or with the number when the value is undefined.
                    setButtons(null, DialogResult.None, ((AdvanceMsgBoxButtons)buttons).ToString(), DialogResult.OK);
                    break;
            }
        }

        /// <summary>
        /// The second button always shows; the first only when a text is given.
        /// </summary>
        private void setButtons(string first, DialogResult firstResult, string second, DialogResult secondResult)
        {
            btnFirst.Visible = first != null;
            btnFirst.Text = first;
            btnFirst.DialogResult = firstResult;
            btnSecond.Text = second;
            btnSecond.DialogResult = secondResult;
            // Enter presses the first button when it shows, otherwise the lone second one.
            AcceptButton = first != null ? btnFirst : btnSecond;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.picImage = new System.Windows.Forms.PictureBox();
            this.lblText = new System.Windows.Forms.Label();
            this.btnFirst = new System.Windows.Forms.Button();
            this.btnSecond = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // picImage
            // 
            this.picImage.Location = new System.Drawing.Point(12, 12);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(200, 150);
            this.picImage.TabIndex = 0;
            this.picImage.TabStop = false;
            // 
            // lblText
            // 
            this.lblText.Location = new System.Drawing.Point(224, 12);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(236, 150);
            this.lblText.TabIndex = 1;
            // 
            // btnFirst
            // 
            this.btnFirst.Location = new System.Drawing.Point(304, 172);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(75, 23);
            this.btnFirst.TabIndex = 2;
            this.btnFirst.UseVisualStyleBackColor = true;
            // 
            // btnSecond
            // 
            this.btnSecond.Location = new System.Drawing.Point(385, 172);
            this.btnSecond.Name = "btnSecond";
            this.btnSecond.Size = new System.Drawing.Size(75, 23);
            this.btnSecond.TabIndex = 3;
            this.btnSecond.UseVisualStyleBackColor = true;
            // 
            // AdvanceMsgBoxForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 207);
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.btnFirst);
            this.Controls.Add(this.btnSecond);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvanceMsgBoxForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
