using System.Resources;
namespace ImageEditor
{
    partial class Form1
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.pageToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.pageCounterToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.previousPageToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.nextPageToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.deletePictureToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.zoomInToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.zoomOutToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.rotateLeftToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.rotateRightToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.pictureBoxEx = new Tpsc.Controls.PictureBoxEx();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFromClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mergeStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.deletePictureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OptionsStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FiltersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.medianfilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deskewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sharpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adaptiveSmoothToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.conservativeSmoothToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gammaCorrectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gaussianSharpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grayscaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yCbCrLinearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uiCultureChanger1 = new Troschuetz.UICultureChanger();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.printToolStripButton,
            this.toolStripSeparator,
            this.helpToolStripButton,
            this.toolStripSeparator2,
            this.pageToolStripLabel,
            this.pageCounterToolStripTextBox,
            this.previousPageToolStripButton,
            this.nextPageToolStripButton,
            this.toolStripSeparator4,
            this.deletePictureToolStripButton,
            this.toolStripSeparator1,
            this.zoomInToolStripButton,
            this.zoomOutToolStripButton,
            this.toolStripSeparator3,
            this.rotateLeftToolStripButton,
            this.rotateRightToolStripButton});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.newToolStripButton, "newToolStripButton");
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Click += new System.EventHandler(this.newToolStripButton_Click);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.openToolStripButton, "openToolStripButton");
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Click += new System.EventHandler(this.openFileToolStripMenuItem_Click);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.saveToolStripButton, "saveToolStripButton");
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.printToolStripButton, "printToolStripButton");
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Click += new System.EventHandler(this.printToolStripButton_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.helpToolStripButton, "helpToolStripButton");
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Click += new System.EventHandler(this.helpToolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripLabel1
            // 
            this.pageToolStripLabel.Name = "toolStripLabel1";
            resources.ApplyResources(this.pageToolStripLabel, "toolStripLabel1");
            // 
            // toolStripTextBox1
            // 
            this.pageCounterToolStripTextBox.Name = "toolStripTextBox1";
            resources.ApplyResources(this.pageCounterToolStripTextBox, "toolStripTextBox1");
            // 
            // toolStripButton1
            // 
            this.previousPageToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.previousPageToolStripButton, "toolStripButton1");
            this.previousPageToolStripButton.Name = "toolStripButton1";
            this.previousPageToolStripButton.Click += new System.EventHandler(this.previousPageToolStripButton_Click);
            // 
            // toolStripButton2
            // 
            this.nextPageToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.nextPageToolStripButton, "toolStripButton2");
            this.nextPageToolStripButton.Name = "toolStripButton2";
            this.nextPageToolStripButton.Click += new System.EventHandler(this.nextPageToolStripButton_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // DelPicStripButton5
            // 
            this.deletePictureToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.deletePictureToolStripButton, "DelPicStripButton5");
            this.deletePictureToolStripButton.Name = "DelPicStripButton5";
            this.deletePictureToolStripButton.Click += new System.EventHandler(this.deletePictureToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButton3
            // 
            this.zoomInToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.zoomInToolStripButton, "toolStripButton3");
            this.zoomInToolStripButton.Name = "toolStripButton3";
            this.zoomInToolStripButton.Click += new System.EventHandler(this.zoomInToolStripButton_Click);
            // 
            // toolStripButton4
            // 
            this.zoomOutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.zoomOutToolStripButton, "toolStripButton4");
            this.zoomOutToolStripButton.Name = "toolStripButton4";
            this.zoomOutToolStripButton.Click += new System.EventHandler(this.zoomOutToolStripButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripButton5
            // 
            this.rotateLeftToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.rotateLeftToolStripButton, "toolStripButton5");
            this.rotateLeftToolStripButton.Name = "toolStripButton5";
            this.rotateLeftToolStripButton.Click += new System.EventHandler(this.rotateLeftToolStripButton_Click);
            // 
            // toolStripButton6
            // 
            this.rotateRightToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.rotateRightToolStripButton, "toolStripButton6");
            this.rotateRightToolStripButton.Name = "toolStripButton6";
            this.rotateRightToolStripButton.Click += new System.EventHandler(this.rotateRightToolStripButton_Click);
            // 
            // pictureBoxEx2
            // 
            this.pictureBoxEx.AllowDrop = true;
            resources.ApplyResources(this.pictureBoxEx, "pictureBoxEx2");
            this.pictureBoxEx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxEx.Cursor = System.Windows.Forms.Cursors.Cross;
            this.pictureBoxEx.Name = "pictureBoxEx2";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.OptionsStripMenuItem2,
            this.FiltersToolStripMenuItem,
            this.HelpStripMenuItem1});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openFileToolStripMenuItem,
            this.saveFileToolStripMenuItem,
            this.saveFromClipboardToolStripMenuItem,
            this.printFileToolStripMenuItem,
            this.insertFileToolStripMenuItem,
            this.mergeStripMenuItem1,
            this.deletePictureToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // openFileToolStripMenuItem
            // 
            resources.ApplyResources(this.openFileToolStripMenuItem, "openFileToolStripMenuItem");
            this.openFileToolStripMenuItem.Name = "openFileToolStripMenuItem";
            this.openFileToolStripMenuItem.Click += new System.EventHandler(this.openFileToolStripMenuItem_Click);
            // 
            // saveFileToolStripMenuItem
            // 
            resources.ApplyResources(this.saveFileToolStripMenuItem, "saveFileToolStripMenuItem");
            this.saveFileToolStripMenuItem.Name = "saveFileToolStripMenuItem";
            this.saveFileToolStripMenuItem.Click += new System.EventHandler(this.saveFileToolStripMenuItem_Click);
            // 
            // saveFromClipboardToolStripMenuItem
            // 
            resources.ApplyResources(this.saveFromClipboardToolStripMenuItem, "saveFromClipboardToolStripMenuItem");
            this.saveFromClipboardToolStripMenuItem.Name = "saveFromClipboardToolStripMenuItem";
            this.saveFromClipboardToolStripMenuItem.Click += new System.EventHandler(this.saveFromClipboardToolStripMenuItem_Click);
            // 
            // printFileToolStripMenuItem
            // 
            resources.ApplyResources(this.printFileToolStripMenuItem, "printFileToolStripMenuItem");
            this.printFileToolStripMenuItem.Name = "printFileToolStripMenuItem";
            this.printFileToolStripMenuItem.Click += new System.EventHandler(this.printFileToolStripMenuItem_Click);
            // 
            // insertFileToolStripMenuItem
            // 
            resources.ApplyResources(this.insertFileToolStripMenuItem, "insertFileToolStripMenuItem");
            this.insertFileToolStripMenuItem.Name = "insertFileToolStripMenuItem";
            this.insertFileToolStripMenuItem.Click += new System.EventHandler(this.insertFileToolStripMenuItem_Click);
            // 
            // mergeStripMenuItem1
            // 
            resources.ApplyResources(this.mergeStripMenuItem1, "mergeStripMenuItem1");
            this.mergeStripMenuItem1.Name = "mergeStripMenuItem1";
            this.mergeStripMenuItem1.Click += new System.EventHandler(this.mergeStripMenuItem1_Click);
            // 
            // deletePictureToolStripMenuItem
            // 
            resources.ApplyResources(this.deletePictureToolStripMenuItem, "deletePictureToolStripMenuItem");
            this.deletePictureToolStripMenuItem.Name = "deletePictureToolStripMenuItem";
            this.deletePictureToolStripMenuItem.Click += new System.EventHandler(this.deletePictureToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // OptionsStripMenuItem2
            // 
            this.OptionsStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.languageToolStripMenuItem});
            resources.ApplyResources(this.OptionsStripMenuItem2, "OptionsStripMenuItem2");
            this.OptionsStripMenuItem2.Name = "OptionsStripMenuItem2";
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.languageToolStripMenuItem, "toolStripMenuItem1");
            this.languageToolStripMenuItem.Name = "toolStripMenuItem1";
            this.languageToolStripMenuItem.Click += new System.EventHandler(this.languageToolStripMenuItem_Click);
            // 
            // FiltersToolStripMenuItem
            // 
            this.FiltersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.medianfilterToolStripMenuItem,
            this.deskewToolStripMenuItem,
            this.sharpenToolStripMenuItem,
            this.adaptiveSmoothToolStripMenuItem,
            this.conservativeSmoothToolStripMenuItem,
            this.gammaCorrectionToolStripMenuItem,
            this.gaussianSharpenToolStripMenuItem,
            this.grayscaleToolStripMenuItem,
            this.yCbCrLinearToolStripMenuItem});
            this.FiltersToolStripMenuItem.Name = "FiltersToolStripMenuItem";
            resources.ApplyResources(this.FiltersToolStripMenuItem, "FiltersToolStripMenuItem");
            // 
            // medianfilterToolStripMenuItem
            // 
            this.medianfilterToolStripMenuItem.Name = "medianfilterToolStripMenuItem";
            resources.ApplyResources(this.medianfilterToolStripMenuItem, "medianfilterToolStripMenuItem");
            this.medianfilterToolStripMenuItem.Click += new System.EventHandler(this.medianfilterToolStripMenuItem_Click);
            // 
            // deskewToolStripMenuItem
            // 
            this.deskewToolStripMenuItem.Name = "deskewToolStripMenuItem";
            resources.ApplyResources(this.deskewToolStripMenuItem, "deskewToolStripMenuItem");
            this.deskewToolStripMenuItem.Click += new System.EventHandler(this.deskewToolStripMenuItem_Click);
            // 
            // sharpenToolStripMenuItem
            // 
            this.sharpenToolStripMenuItem.Name = "sharpenToolStripMenuItem";
            resources.ApplyResources(this.sharpenToolStripMenuItem, "sharpenToolStripMenuItem");
            this.sharpenToolStripMenuItem.Click += new System.EventHandler(this.sharpenToolStripMenuItem_Click);
            // 
            // adaptiveSmoothToolStripMenuItem
            // 
            this.adaptiveSmoothToolStripMenuItem.Name = "adaptiveSmoothToolStripMenuItem";
            resources.ApplyResources(this.adaptiveSmoothToolStripMenuItem, "adaptiveSmoothToolStripMenuItem");
            this.adaptiveSmoothToolStripMenuItem.Click += new System.EventHandler(this.adaptiveSmoothToolStripMenuItem_Click);
            // 
            // conservativeSmoothToolStripMenuItem
            // 
            this.conservativeSmoothToolStripMenuItem.Name = "conservativeSmoothToolStripMenuItem";
            resources.ApplyResources(this.conservativeSmoothToolStripMenuItem, "conservativeSmoothToolStripMenuItem");
            this.conservativeSmoothToolStripMenuItem.Click += new System.EventHandler(this.conservativeSmoothToolStripMenuItem_Click);
            // 
            // gammaCorrectionToolStripMenuItem
            // 
            this.gammaCorrectionToolStripMenuItem.Name = "gammaCorrectionToolStripMenuItem";
            resources.ApplyResources(this.gammaCorrectionToolStripMenuItem, "gammaCorrectionToolStripMenuItem");
            this.gammaCorrectionToolStripMenuItem.Click += new System.EventHandler(this.gammaCorrectionToolStripMenuItem_Click);
            // 
            // gaussianSharpenToolStripMenuItem
            // 
            this.gaussianSharpenToolStripMenuItem.Name = "gaussianSharpenToolStripMenuItem";
            resources.ApplyResources(this.gaussianSharpenToolStripMenuItem, "gaussianSharpenToolStripMenuItem");
            this.gaussianSharpenToolStripMenuItem.Click += new System.EventHandler(this.gaussianSharpenToolStripMenuItem_Click);
            // 
            // grayscaleToolStripMenuItem
            // 
            resources.ApplyResources(this.grayscaleToolStripMenuItem, "grayscaleToolStripMenuItem");
            this.grayscaleToolStripMenuItem.Name = "grayscaleToolStripMenuItem";
            this.grayscaleToolStripMenuItem.Click += new System.EventHandler(this.grayscaleToolStripMenuItem_Click);
            // 
            // yCbCrLinearToolStripMenuItem
            // 
            resources.ApplyResources(this.yCbCrLinearToolStripMenuItem, "yCbCrLinearToolStripMenuItem");
            this.yCbCrLinearToolStripMenuItem.Name = "yCbCrLinearToolStripMenuItem";
            this.yCbCrLinearToolStripMenuItem.Click += new System.EventHandler(this.yCbCrLinearToolStripMenuItem_Click);
            // 
            // HelpStripMenuItem1
            // 
            this.HelpStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.HelpStripMenuItem1.Name = "HelpStripMenuItem1";
            resources.ApplyResources(this.HelpStripMenuItem1, "HelpStripMenuItem1");
            // 
            // helpToolStripMenuItem
            // 
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // uiCultureChanger1
            // 
            this.uiCultureChanger1.AddForm(this);
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.MediumTurquoise;
            this.Controls.Add(this.pictureBoxEx);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
