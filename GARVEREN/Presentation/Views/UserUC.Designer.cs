namespace Presentation.Views
{
    partial class UserUC
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserUC));
            btnActivate = new Syncfusion.WinForms.Controls.SfButton();
            panel1 = new System.Windows.Forms.Panel();
            this.lblUserIdInfo = new System.Windows.Forms.Label();
            this.lblUserId = new System.Windows.Forms.Label();
            this.lblCompanyAddressInfo = new System.Windows.Forms.Label();
            this.lblCompanyAddress = new System.Windows.Forms.Label();
            this.lblCompanyNameInfo = new System.Windows.Forms.Label();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.lblEmailInfo = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblLastNameInfo = new System.Windows.Forms.Label();
            this.lblLastName = new System.Windows.Forms.Label();
            this.lblFirstNameInfo = new System.Windows.Forms.Label();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.lblUserInformation = new System.Windows.Forms.Label();
            panel2 = new System.Windows.Forms.Panel();
            this.lblTypeInfo = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblExpirationDateInfo = new System.Windows.Forms.Label();
            this.lblExpirationDate = new System.Windows.Forms.Label();
            this.lblLicenseRuntimeInfo = new System.Windows.Forms.Label();
            this.lblLicenseRuntime = new System.Windows.Forms.Label();
            this.lblLicenseInformation = new System.Windows.Forms.Label();
            panel3 = new System.Windows.Forms.Panel();
            this.lblContactMailVigia = new System.Windows.Forms.Label();
            this.lblContactMail = new System.Windows.Forms.Label();
            this.userMainPanel = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblVersionInfo = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblAppInformation = new System.Windows.Forms.Label();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            this.userMainPanel.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnActivate
            // 
            resources.ApplyResources(btnActivate, "btnActivate");
            btnActivate.BackColor = System.Drawing.Color.FromArgb(0, 140, 255);
            btnActivate.ForeColor = System.Drawing.Color.White;
            btnActivate.Name = "btnActivate";
            btnActivate.Style.BackColor = System.Drawing.Color.FromArgb(0, 140, 255);
            btnActivate.Style.ForeColor = System.Drawing.Color.White;
            btnActivate.UseVisualStyleBackColor = false;
            btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(panel1, "panel1");
            panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel1.Controls.Add(this.lblUserIdInfo);
            panel1.Controls.Add(this.lblUserId);
            panel1.Controls.Add(this.lblCompanyAddressInfo);
            panel1.Controls.Add(this.lblCompanyAddress);
            panel1.Controls.Add(this.lblCompanyNameInfo);
            panel1.Controls.Add(this.lblCompanyName);
            panel1.Controls.Add(this.lblEmailInfo);
            panel1.Controls.Add(this.lblEmail);
            panel1.Controls.Add(this.lblLastNameInfo);
            panel1.Controls.Add(this.lblLastName);
            panel1.Controls.Add(this.lblFirstNameInfo);
            panel1.Controls.Add(this.lblFirstName);
            panel1.Controls.Add(this.lblUserInformation);
            panel1.Name = "panel1";
            // 
            // lblUserIdInfo
            // 
            resources.ApplyResources(this.lblUserIdInfo, "lblUserIdInfo");
            this.lblUserIdInfo.Name = "lblUserIdInfo";
            // 
            // lblUserId
            // 
            resources.ApplyResources(this.lblUserId, "lblUserId");
            this.lblUserId.Name = "lblUserId";
            // 
            // lblCompanyAddressInfo
            // 
            resources.ApplyResources(this.lblCompanyAddressInfo, "lblCompanyAddressInfo");
            this.lblCompanyAddressInfo.Name = "lblCompanyAddressInfo";
            // 
            // lblCompanyAddress
            // 
            resources.ApplyResources(this.lblCompanyAddress, "lblCompanyAddress");
            this.lblCompanyAddress.Name = "lblCompanyAddress";
            // 
            // lblCompanyNameInfo
            // 
            resources.ApplyResources(this.lblCompanyNameInfo, "lblCompanyNameInfo");
            this.lblCompanyNameInfo.Name = "lblCompanyNameInfo";
            // 
            // lblCompanyName
            // 
            resources.ApplyResources(this.lblCompanyName, "lblCompanyName");
            this.lblCompanyName.Name = "lblCompanyName";
            // 
            // lblEmailInfo
            // 
            resources.ApplyResources(this.lblEmailInfo, "lblEmailInfo");
            this.lblEmailInfo.Name = "lblEmailInfo";
            // 
            // lblEmail
            // 
            resources.ApplyResources(this.lblEmail, "lblEmail");
            this.lblEmail.Name = "lblEmail";
            // 
            // lblLastNameInfo
            // 
            resources.ApplyResources(this.lblLastNameInfo, "lblLastNameInfo");
            this.lblLastNameInfo.Name = "lblLastNameInfo";
            // 
            // lblLastName
            // 
            resources.ApplyResources(this.lblLastName, "lblLastName");
            this.lblLastName.Name = "lblLastName";
            // 
            // lblFirstNameInfo
            // 
            resources.ApplyResources(this.lblFirstNameInfo, "lblFirstNameInfo");
            this.lblFirstNameInfo.Name = "lblFirstNameInfo";
            // 
            // lblFirstName
            // 
            resources.ApplyResources(this.lblFirstName, "lblFirstName");
            this.lblFirstName.Name = "lblFirstName";
            // 
            // lblUserInformation
            // 
            resources.ApplyResources(this.lblUserInformation, "lblUserInformation");
            this.lblUserInformation.Name = "lblUserInformation";
            // 
            // panel2
            // 
            resources.ApplyResources(panel2, "panel2");
            panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel2.Controls.Add(this.lblTypeInfo);
            panel2.Controls.Add(this.lblType);
            panel2.Controls.Add(this.lblExpirationDateInfo);
            panel2.Controls.Add(this.lblExpirationDate);
            panel2.Controls.Add(this.lblLicenseRuntimeInfo);
            panel2.Controls.Add(this.lblLicenseRuntime);
            panel2.Controls.Add(this.lblLicenseInformation);
            panel2.Name = "panel2";
            panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint_1);
            // 
            // lblTypeInfo
            // 
            resources.ApplyResources(this.lblTypeInfo, "lblTypeInfo");
            this.lblTypeInfo.Name = "lblTypeInfo";
            // 
            // lblType
            // 
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.Name = "lblType";
            // 
            // lblExpirationDateInfo
            // 
            resources.ApplyResources(this.lblExpirationDateInfo, "lblExpirationDateInfo");
            this.lblExpirationDateInfo.Name = "lblExpirationDateInfo";
            // 
            // lblExpirationDate
            // 
            resources.ApplyResources(this.lblExpirationDate, "lblExpirationDate");
            this.lblExpirationDate.Name = "lblExpirationDate";
            // 
            // lblLicenseRuntimeInfo
            // 
            resources.ApplyResources(this.lblLicenseRuntimeInfo, "lblLicenseRuntimeInfo");
            this.lblLicenseRuntimeInfo.Name = "lblLicenseRuntimeInfo";
            // 
            // lblLicenseRuntime
            // 
            resources.ApplyResources(this.lblLicenseRuntime, "lblLicenseRuntime");
            this.lblLicenseRuntime.Name = "lblLicenseRuntime";
            // 
            // lblLicenseInformation
            // 
            resources.ApplyResources(this.lblLicenseInformation, "lblLicenseInformation");
            this.lblLicenseInformation.Name = "lblLicenseInformation";
            // 
            // panel3
            // 
            resources.ApplyResources(panel3, "panel3");
            panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel3.Controls.Add(this.lblContactMailVigia);
            panel3.Controls.Add(this.lblContactMail);
            panel3.Name = "panel3";
            // 
            // lblContactMailVigia
            // 
            this.lblContactMailVigia.Visible = false;
            resources.ApplyResources(this.lblContactMailVigia, "lblContactMailVigia");
            this.lblContactMailVigia.Name = "lblContactMailVigia";
            // 
            // lblContactMail
            // 
            resources.ApplyResources(this.lblContactMail, "lblContactMail");
            this.lblContactMail.Name = "lblContactMail";
            // 
            // userMainPanel
            // 
            resources.ApplyResources(this.userMainPanel, "userMainPanel");
            this.userMainPanel.Controls.Add(this.panel4);
            this.userMainPanel.Controls.Add(btnActivate);
            this.userMainPanel.Controls.Add(panel3);
            this.userMainPanel.Controls.Add(panel1);
            this.userMainPanel.Controls.Add(panel2);
            this.userMainPanel.Name = "userMainPanel";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.lblVersionInfo);
            this.panel4.Controls.Add(this.lblVersion);
            this.panel4.Controls.Add(this.lblAppInformation);
            this.panel4.Name = "panel4";
            // 
            // lblVersionInfo
            // 
            resources.ApplyResources(this.lblVersionInfo, "lblVersionInfo");
            this.lblVersionInfo.Name = "lblVersionInfo";
            // 
            // lblVersion
            // 
            resources.ApplyResources(this.lblVersion, "lblVersion");
            this.lblVersion.Name = "lblVersion";
            // 
            // lblAppInformation
            // 
            resources.ApplyResources(this.lblAppInformation, "lblAppInformation");
            this.lblAppInformation.Name = "lblAppInformation";
            // 
            // UserUC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.userMainPanel);
            this.Name = "UserUC";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel3.ResumeLayout(false);
            this.userMainPanel.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblCompanyAddressInfo;
        private System.Windows.Forms.Label lblCompanyAddress;
        private System.Windows.Forms.Label lblCompanyNameInfo;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.Label lblEmailInfo;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblLastNameInfo;
        private System.Windows.Forms.Label lblLastName;
        private System.Windows.Forms.Label lblFirstNameInfo;
        private System.Windows.Forms.Label lblFirstName;
        private System.Windows.Forms.Label lblUserInformation;
        private System.Windows.Forms.Label lblLicenseRuntimeInfo;
        private System.Windows.Forms.Label lblLicenseRuntime;
        private System.Windows.Forms.Label lblLicenseInformation;
        private System.Windows.Forms.Label lblContactMail;
        private System.Windows.Forms.Panel userMainPanel;
        private System.Windows.Forms.Label lblUserIdInfo;
        private System.Windows.Forms.Label lblUserId;
        private System.Windows.Forms.Label lblExpirationDateInfo;
        private System.Windows.Forms.Label lblExpirationDate;
        private System.Windows.Forms.Label lblTypeInfo;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblVersionInfo;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblAppInformation;
        private System.Windows.Forms.Label lblContactMailVigia;
        private static Syncfusion.WinForms.Controls.SfButton btnActivate;
        private static System.Windows.Forms.Panel panel1;
        private static System.Windows.Forms.Panel panel2;
        private static System.Windows.Forms.Panel panel3;
    }
}
