namespace MobileAdminComponentTest
{
    partial class frmDiagnosticTool
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDiagnosticTool));
            this.gvServiceDetails = new System.Windows.Forms.DataGridView();
            this.treeViewServices = new System.Windows.Forms.TreeView();
            this.imageListServices = new System.Windows.Forms.ImageList(this.components);
            this.pnlMain = new System.Windows.Forms.Panel();
            this.btnDownloadNet4Log = new System.Windows.Forms.Button();
            this.footer = new System.Windows.Forms.Panel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblFooter = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.pnlServiceDetails = new System.Windows.Forms.Panel();
            this.lblProgressMessage = new System.Windows.Forms.Label();
            this.progBarLoadService = new System.Windows.Forms.ProgressBar();
            this.lblErrorDetails = new System.Windows.Forms.Label();
            this.lblNoServiceFound = new System.Windows.Forms.Label();
            this.btnShowErrorMessage = new System.Windows.Forms.PictureBox();
            this.errormessage_display = new System.Windows.Forms.Panel();
            this.lblErrorMessage = new System.Windows.Forms.Label();
            this.lblServiceName = new System.Windows.Forms.Label();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.toolTipDownloadLog = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipRefresh = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipShowErrorMessage = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gvServiceDetails)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.footer.SuspendLayout();
            this.pnlServiceDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowErrorMessage)).BeginInit();
            this.errormessage_display.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // gvServiceDetails
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.gvServiceDetails.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gvServiceDetails.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvServiceDetails.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gvServiceDetails.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.gvServiceDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gvServiceDetails.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Franklin Gothic Demi", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.MenuBar;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvServiceDetails.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gvServiceDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvServiceDetails.DefaultCellStyle = dataGridViewCellStyle3;
            this.gvServiceDetails.Location = new System.Drawing.Point(26, 36);
            this.gvServiceDetails.MultiSelect = false;
            this.gvServiceDetails.Name = "gvServiceDetails";
            this.gvServiceDetails.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gvServiceDetails.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvServiceDetails.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gvServiceDetails.RowHeadersVisible = false;
            this.gvServiceDetails.RowHeadersWidth = 5;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvServiceDetails.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.gvServiceDetails.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvServiceDetails.RowTemplate.ReadOnly = true;
            this.gvServiceDetails.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.gvServiceDetails.Size = new System.Drawing.Size(663, 238);
            this.gvServiceDetails.TabIndex = 0;
            this.gvServiceDetails.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvServiceDetails_CellClick);
            this.gvServiceDetails.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.gvServiceDetails_RowPrePaint);
            // 
            // treeViewServices
            // 
            this.treeViewServices.AccessibleRole = System.Windows.Forms.AccessibleRole.Caret;
            this.treeViewServices.BackColor = System.Drawing.SystemColors.Window;
            this.treeViewServices.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeViewServices.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.treeViewServices.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.treeViewServices.ImageIndex = 0;
            this.treeViewServices.ImageList = this.imageListServices;
            this.treeViewServices.Indent = 19;
            this.treeViewServices.ItemHeight = 18;
            this.treeViewServices.Location = new System.Drawing.Point(-1, 41);
            this.treeViewServices.Margin = new System.Windows.Forms.Padding(0);
            this.treeViewServices.Name = "treeViewServices";
            this.treeViewServices.SelectedImageIndex = 0;
            this.treeViewServices.Size = new System.Drawing.Size(310, 361);
            this.treeViewServices.TabIndex = 3;
            this.treeViewServices.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewServices_AfterSelect);
            // 
            // imageListServices
            // 
            this.imageListServices.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListServices.ImageStream")));
            this.imageListServices.TransparentColor = System.Drawing.Color.DarkRed;
            this.imageListServices.Images.SetKeyName(0, "service_disconnected.png");
            this.imageListServices.Images.SetKeyName(1, "service_connected.png");
            this.imageListServices.Images.SetKeyName(2, "ws_disconnected.png");
            this.imageListServices.Images.SetKeyName(3, "ws_connected.png");
            this.imageListServices.Images.SetKeyName(4, "disconnected_hub.png");
            this.imageListServices.Images.SetKeyName(5, "connected_hub.png");
            this.imageListServices.Images.SetKeyName(6, "selfhost_diconnected.png");
            this.imageListServices.Images.SetKeyName(7, "selfhost_connected.png");
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMain.Controls.Add(this.btnDownloadNet4Log);
            this.pnlMain.Controls.Add(this.footer);
            this.pnlMain.Controls.Add(this.btnRefresh);
            this.pnlMain.Controls.Add(this.treeViewServices);
            this.pnlMain.Controls.Add(this.pnlServiceDetails);
            this.pnlMain.Controls.Add(this.pbLogo);
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1032, 429);
            this.pnlMain.TabIndex = 4;
            // 
            // btnDownloadNet4Log
            // 
            this.btnDownloadNet4Log.Image = global::MobileAdminComponentTest.Properties.Resources.download_;
            this.btnDownloadNet4Log.Location = new System.Drawing.Point(973, 9);
            this.btnDownloadNet4Log.Name = "btnDownloadNet4Log";
            this.btnDownloadNet4Log.Size = new System.Drawing.Size(30, 26);
            this.btnDownloadNet4Log.TabIndex = 9;
            this.toolTipDownloadLog.SetToolTip(this.btnDownloadNet4Log, "Download error log file");
            this.btnDownloadNet4Log.UseVisualStyleBackColor = true;
            this.btnDownloadNet4Log.Click += new System.EventHandler(this.btnDownloadNet4Log_Click);
            // 
            // footer
            // 
            this.footer.Controls.Add(this.lblVersion);
            this.footer.Controls.Add(this.lblFooter);
            this.footer.Location = new System.Drawing.Point(-1, 402);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(1032, 25);
            this.footer.TabIndex = 8;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(939, 6);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(48, 13);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.Text = "Version: ";
            // 
            // lblFooter
            // 
            this.lblFooter.AutoSize = true;
            this.lblFooter.Location = new System.Drawing.Point(223, 6);
            this.lblFooter.Name = "lblFooter";
            this.lblFooter.Size = new System.Drawing.Size(543, 13);
            this.lblFooter.TabIndex = 0;
            this.lblFooter.Text = "© Copyright 2022 Northwind Health Software  100 Main Street  Springfield 00000 " +
    "U.S.A.";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = global::MobileAdminComponentTest.Properties.Resources.refresh;
            this.btnRefresh.Location = new System.Drawing.Point(941, 9);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(26, 26);
            this.btnRefresh.TabIndex = 8;
            this.toolTipRefresh.SetToolTip(this.btnRefresh, "Refresh services");
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // pnlServiceDetails
            // 
            this.pnlServiceDetails.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pnlServiceDetails.Controls.Add(this.lblProgressMessage);
            this.pnlServiceDetails.Controls.Add(this.progBarLoadService);
            this.pnlServiceDetails.Controls.Add(this.lblErrorDetails);
            this.pnlServiceDetails.Controls.Add(this.lblNoServiceFound);
            this.pnlServiceDetails.Controls.Add(this.btnShowErrorMessage);
            this.pnlServiceDetails.Controls.Add(this.errormessage_display);
            this.pnlServiceDetails.Controls.Add(this.lblServiceName);
            this.pnlServiceDetails.Controls.Add(this.gvServiceDetails);
            this.pnlServiceDetails.Location = new System.Drawing.Point(309, 41);
            this.pnlServiceDetails.Name = "pnlServiceDetails";
            this.pnlServiceDetails.Size = new System.Drawing.Size(722, 361);
            this.pnlServiceDetails.TabIndex = 5;
            // 
            // lblProgressMessage
            // 
            this.lblProgressMessage.AutoSize = true;
            this.lblProgressMessage.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgressMessage.Location = new System.Drawing.Point(322, 308);
            this.lblProgressMessage.Name = "lblProgressMessage";
            this.lblProgressMessage.Size = new System.Drawing.Size(0, 16);
            this.lblProgressMessage.TabIndex = 13;
            // 
            // progBarLoadService
            // 
            this.progBarLoadService.Location = new System.Drawing.Point(26, 308);
            this.progBarLoadService.Name = "progBarLoadService";
            this.progBarLoadService.Size = new System.Drawing.Size(268, 23);
            this.progBarLoadService.TabIndex = 12;
            // 
            // lblErrorDetails
            // 
            this.lblErrorDetails.AutoSize = true;
            this.lblErrorDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorDetails.Location = new System.Drawing.Point(30, 248);
            this.lblErrorDetails.Name = "lblErrorDetails";
            this.lblErrorDetails.Size = new System.Drawing.Size(0, 13);
            this.lblErrorDetails.TabIndex = 11;
            // 
            // lblNoServiceFound
            // 
            this.lblNoServiceFound.AutoSize = true;
            this.lblNoServiceFound.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.lblNoServiceFound.ForeColor = System.Drawing.Color.Red;
            this.lblNoServiceFound.Location = new System.Drawing.Point(50, 70);
            this.lblNoServiceFound.Name = "lblNoServiceFound";
            this.lblNoServiceFound.Size = new System.Drawing.Size(0, 18);
            this.lblNoServiceFound.TabIndex = 10;
            // 
            // btnShowErrorMessage
            // 
            this.btnShowErrorMessage.Location = new System.Drawing.Point(675, 14);
            this.btnShowErrorMessage.Name = "btnShowErrorMessage";
            this.btnShowErrorMessage.Size = new System.Drawing.Size(19, 16);
            this.btnShowErrorMessage.TabIndex = 7;
            this.btnShowErrorMessage.TabStop = false;
            this.toolTipShowErrorMessage.SetToolTip(this.btnShowErrorMessage, "Show/Hide Error message at bottom");
            this.btnShowErrorMessage.Click += new System.EventHandler(this.btnShowErrorMessage_Click);
            // 
            // errormessage_display
            // 
            this.errormessage_display.AccessibleName = "";
            this.errormessage_display.AutoScroll = true;
            this.errormessage_display.BackColor = System.Drawing.SystemColors.Control;
            this.errormessage_display.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.errormessage_display.Controls.Add(this.lblErrorMessage);
            this.errormessage_display.Location = new System.Drawing.Point(26, 264);
            this.errormessage_display.Name = "errormessage_display";
            this.errormessage_display.Size = new System.Drawing.Size(663, 0);
            this.errormessage_display.TabIndex = 7;
            // 
            // lblErrorMessage
            // 
            this.lblErrorMessage.AutoSize = true;
            this.lblErrorMessage.Location = new System.Drawing.Point(7, 12);
            this.lblErrorMessage.MaximumSize = new System.Drawing.Size(630, 0);
            this.lblErrorMessage.Name = "lblErrorMessage";
            this.lblErrorMessage.Size = new System.Drawing.Size(0, 13);
            this.lblErrorMessage.TabIndex = 7;
            this.lblErrorMessage.Visible = false;
            // 
            // lblServiceName
            // 
            this.lblServiceName.AutoSize = true;
            this.lblServiceName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServiceName.Location = new System.Drawing.Point(23, 14);
            this.lblServiceName.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lblServiceName.Name = "lblServiceName";
            this.lblServiceName.Size = new System.Drawing.Size(0, 16);
            this.lblServiceName.TabIndex = 1;
            // 
            // pbLogo
            // 
            this.pbLogo.Image = global::MobileAdminComponentTest.Properties.Resources.Logo;
            this.pbLogo.Location = new System.Drawing.Point(3, 4);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(206, 33);
            this.pbLogo.TabIndex = 4;
            this.pbLogo.TabStop = false;
            // 
            // frmDiagnosticTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1032, 429);
            this.Controls.Add(this.pnlMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDiagnosticTool";
            this.Text = "Mobile Admin Diagnostic Tool";
            this.Load += new System.EventHandler(this.frmDiagnosticTool_Load);
            this.Shown += new System.EventHandler(this.frmDiagnosticTool_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gvServiceDetails)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.footer.ResumeLayout(false);
            this.footer.PerformLayout();
            this.pnlServiceDetails.ResumeLayout(false);
            this.pnlServiceDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowErrorMessage)).EndInit();
            this.errormessage_display.ResumeLayout(false);
            this.errormessage_display.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gvServiceDetails;       
        private System.Windows.Forms.TreeView treeViewServices;        
        private System.Windows.Forms.ImageList imageListServices;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.PictureBox pbLogo;       
        private System.Windows.Forms.Panel pnlServiceDetails;
        private System.Windows.Forms.Label lblServiceName;
        private System.Windows.Forms.PictureBox btnShowErrorMessage;        
        private System.Windows.Forms.Panel errormessage_display;
        private System.Windows.Forms.Label lblErrorMessage;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblNoServiceFound;       
        private System.Windows.Forms.Button btnDownloadNet4Log;
        private System.Windows.Forms.ToolTip toolTipDownloadLog;
        private System.Windows.Forms.ToolTip toolTipRefresh;
        private System.Windows.Forms.ToolTip toolTipShowErrorMessage;        
        private System.Windows.Forms.Panel footer;       
        private System.Windows.Forms.Label lblFooter;
        private System.Windows.Forms.Label lblErrorDetails;
        private System.Windows.Forms.Label lblProgressMessage;        
        private System.Windows.Forms.ProgressBar progBarLoadService;
        private System.Windows.Forms.Label lblVersion;
    }
}
