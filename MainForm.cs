using System;
using System.Windows.Forms;

/// <summary>
/// Text editor with two modes chosen by radio buttons. In Unicode mode the toolbar changes the
/// RichTextBox formatting directly. In RTE mode it inserts bracket tags into the text, e.g.
/// [B]...[/B].
/// </summary>
public sealed class MainForm : System.Windows.Forms.Form
{
    private RadioButton unicodeRadioButton;
    private RadioButton rteRadioButton;
    private ToolStrip unicodeToolStrip;
    private ToolStripButton boldButton;
    private ToolStripSeparator separator1;
    private ToolStripButton italicButton;
    private ToolStripButton underlineButton;
    private ToolStripSeparator separator2;
    private ToolStripButton uppercaseButton;
    private ToolStripSeparator separator3;
    private ToolStripButton lowercaseButton;
    private ToolStripSeparator separator4;
    private ToolStripButton alignLeftButton;
    private ToolStripSeparator separator5;
    private ToolStripButton alignCenterButton;
    private ToolStripSeparator separator6;
    private ToolStripButton alignRightButton;
    private ToolStripSeparator separator7;
    private ToolStripButton justifyButton;
    private ToolStripSeparator separator8;
    private ToolStripButton imageButton;
    private ToolStripSeparator separator9;
    private ToolStripButton colorButton;
    private ToolStripSeparator separator10;
    private ToolStripSeparator separator11;
    private ToolStripLabel fontFamilyLabel;
    private ToolStripComboBox fontFamilyComboBox;
    private ToolStripSeparator separator12;
    private ToolStripLabel fontSizeLabel;
    private ToolStripComboBox fontSizeComboBox;
    private Panel typeAreaPanel;
    public RichTextBox editorTextBox;
    public ToolStripButton loadDraftButton;
    private ToolTip toolTip;
    private ContextMenuStrip editorContextMenu;
    private ToolStripTextBox findTextBox;
    private ToolStripSeparator separator13;
    private ToolStripButton findButton;
    private Troschuetz.UICultureChanger cultureChanger;
    private ToolStripSeparator separator14;
    private ToolStripDropDownButton zoomDropDownButton;
    private ToolStripLabel zoomLabel;
    private ToolStrip rteToolStrip;
    private ToolStripButton mailButton;
    private ToolStripSeparator rteSeparator1;
    private ToolStripButton printFileButton;
    private ToolStripSeparator rteSeparator2;
    private ToolStripLabel exportLabel;
    private ToolStripComboBox exportComboBox;
    private ToolStripSeparator rteSeparator3;
    private ToolStripButton undoButton;
    private ToolStripButton copyButton;
    private ToolStripButton pasteButton;
    private ToolStripButton cutButton;
    private ToolStripSeparator rteSeparator4;
    private ToolStripButton helpButton;
    private ToolStripButton optionsButton;
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Set by any completed export or by the print option and never cleared afterwards;
    /// MainFormClosing asks before closing only while it is false.
    /// </summary>
    private bool documentSaved = false;

    public MainForm()
    {
        this.InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if ((disposing && (components != null)))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// ApplyResources looks up each item by the string passed to it, not by its field name. Those
    /// strings must keep matching the resource file, even where they differ from the field names.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        this.unicodeRadioButton = new System.Windows.Forms.RadioButton();
        this.rteRadioButton = new System.Windows.Forms.RadioButton();
        this.unicodeToolStrip = new System.Windows.Forms.ToolStrip();
        this.boldButton = new System.Windows.Forms.ToolStripButton();
        this.separator1 = new System.Windows.Forms.ToolStripSeparator();
        this.italicButton = new System.Windows.Forms.ToolStripButton();
        this.underlineButton = new System.Windows.Forms.ToolStripButton();
        this.separator2 = new System.Windows.Forms.ToolStripSeparator();
        this.uppercaseButton = new System.Windows.Forms.ToolStripButton();
        this.separator3 = new System.Windows.Forms.ToolStripSeparator();
        this.lowercaseButton = new System.Windows.Forms.ToolStripButton();
        this.separator4 = new System.Windows.Forms.ToolStripSeparator();
        this.alignLeftButton = new System.Windows.Forms.ToolStripButton();
        this.separator5 = new System.Windows.Forms.ToolStripSeparator();
        this.alignCenterButton = new System.Windows.Forms.ToolStripButton();
        this.separator6 = new System.Windows.Forms.ToolStripSeparator();
        this.alignRightButton = new System.Windows.Forms.ToolStripButton();
        this.separator7 = new System.Windows.Forms.ToolStripSeparator();
        this.justifyButton = new System.Windows.Forms.ToolStripButton();
        this.separator8 = new System.Windows.Forms.ToolStripSeparator();
        this.imageButton = new System.Windows.Forms.ToolStripButton();
        this.separator9 = new System.Windows.Forms.ToolStripSeparator();
        this.colorButton = new System.Windows.Forms.ToolStripButton();
        this.separator10 = new System.Windows.Forms.ToolStripSeparator();
        this.loadDraftButton = new System.Windows.Forms.ToolStripButton();
        this.separator11 = new System.Windows.Forms.ToolStripSeparator();
        this.fontFamilyLabel = new System.Windows.Forms.ToolStripLabel();
        this.fontFamilyComboBox = new System.Windows.Forms.ToolStripComboBox();
        this.separator12 = new System.Windows.Forms.ToolStripSeparator();
        this.fontSizeLabel = new System.Windows.Forms.ToolStripLabel();
        this.fontSizeComboBox = new System.Windows.Forms.ToolStripComboBox();
        this.separator13 = new System.Windows.Forms.ToolStripSeparator();
        this.zoomLabel = new System.Windows.Forms.ToolStripLabel();
        this.zoomDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
        this.separator14 = new System.Windows.Forms.ToolStripSeparator();
        this.findButton = new System.Windows.Forms.ToolStripButton();
        this.findTextBox = new System.Windows.Forms.ToolStripTextBox();
        this.typeAreaPanel = new System.Windows.Forms.Panel();
        this.editorTextBox = new System.Windows.Forms.RichTextBox();
        this.editorContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        this.cultureChanger = new Troschuetz.UICultureChanger();
        this.rteToolStrip = new System.Windows.Forms.ToolStrip();
        this.mailButton = new System.Windows.Forms.ToolStripButton();
        this.rteSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.printFileButton = new System.Windows.Forms.ToolStripButton();
        this.rteSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.exportLabel = new System.Windows.Forms.ToolStripLabel();
        this.exportComboBox = new System.Windows.Forms.ToolStripComboBox();
        this.rteSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.undoButton = new System.Windows.Forms.ToolStripButton();
        this.copyButton = new System.Windows.Forms.ToolStripButton();
        this.pasteButton = new System.Windows.Forms.ToolStripButton();
        this.cutButton = new System.Windows.Forms.ToolStripButton();
        this.rteSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        this.helpButton = new System.Windows.Forms.ToolStripButton();
        this.optionsButton = new System.Windows.Forms.ToolStripButton();
        this.unicodeToolStrip.SuspendLayout();
        this.typeAreaPanel.SuspendLayout();
        this.rteToolStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // rbUnicode
        // 
        resources.ApplyResources(this.unicodeRadioButton, "rbUnicode");
        this.unicodeRadioButton.Checked = true;
        this.unicodeRadioButton.Name = "rbUnicode";
        this.unicodeRadioButton.TabStop = true;
        this.unicodeRadioButton.UseVisualStyleBackColor = true;
        this.unicodeRadioButton.CheckedChanged += new System.EventHandler(this.UnicodeCheckedChanged);
        // 
        // rbRTE
        // 
        resources.ApplyResources(this.rteRadioButton, "rbRTE");
        this.rteRadioButton.Name = "rbRTE";
        this.rteRadioButton.UseVisualStyleBackColor = true;
        this.rteRadioButton.CheckedChanged += new System.EventHandler(this.RteCheckedChanged);
        // 
        // tsUnicodeTool
        // 
        this.unicodeToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.boldButton,
        this.separator1,
        this.italicButton,
        this.underlineButton,
        this.separator2,
        this.uppercaseButton,
        this.separator3,
        this.lowercaseButton,
        this.separator4,
        this.alignLeftButton,
        this.separator5,
        this.alignCenterButton,
        this.separator6,
        this.alignRightButton,
        this.separator7,
        this.justifyButton,
        this.separator8,
        this.imageButton,
        this.separator9,
        this.colorButton,
        this.separator10,
        this.loadDraftButton,
        this.separator11,
        this.fontFamilyLabel,
        this.fontFamilyComboBox,
        this.separator12,
        this.fontSizeLabel,
        this.fontSizeComboBox,
        this.separator13,
        this.zoomLabel,
        this.zoomDropDownButton,
        this.separator14,
        this.findButton,
        this.findTextBox});
        resources.ApplyResources(this.unicodeToolStrip, "tsUnicodeTool");
        this.unicodeToolStrip.Name = "tsUnicodeTool";
        // 
        // tsbBold
        // 
        this.boldButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.boldButton, "tsbBold");
        this.boldButton.Name = "tsbBold";
        this.boldButton.Click += new System.EventHandler(this.BoldClick);
        // 
        // ts1
        // 
        this.separator1.Name = "ts1";
        resources.ApplyResources(this.separator1, "ts1");
        // 
        // tsbItalics
        // 
        this.italicButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.italicButton, "tsbItalics");
        this.italicButton.Name = "tsbItalics";
        this.italicButton.Click += new System.EventHandler(this.ItalicClick);
        // 
        // tsbUnderline
        // 
        this.underlineButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.underlineButton, "tsbUnderline");
        this.underlineButton.Name = "tsbUnderline";
        this.underlineButton.Click += new System.EventHandler(this.UnderlineClick);
        // 
        // ts2
        // 
        this.separator2.Name = "ts2";
        resources.ApplyResources(this.separator2, "ts2");
        // 
        // tsbUppercase
        // 
        this.uppercaseButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.uppercaseButton, "tsbUppercase");
        this.uppercaseButton.Name = "tsbUppercase";
        this.uppercaseButton.Click += new System.EventHandler(this.UppercaseClick);
        // 
        // ts3
        // 
        this.separator3.Name = "ts3";
        resources.ApplyResources(this.separator3, "ts3");
        // 
        // tsbLowercase
        // 
        this.lowercaseButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.lowercaseButton, "tsbLowercase");
        this.lowercaseButton.Name = "tsbLowercase";
        this.lowercaseButton.Click += new System.EventHandler(this.LowercaseClick);
        // 
        // ts4
        // 
        this.separator4.Name = "ts4";
        resources.ApplyResources(this.separator4, "ts4");
        // 
        // tsbAlignLeft
        // 
        this.alignLeftButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.alignLeftButton, "tsbAlignLeft");
        this.alignLeftButton.Name = "tsbAlignLeft";
        this.alignLeftButton.Click += new System.EventHandler(this.AlignLeftClick);
        // 
        // ts5
        // 
        this.separator5.Name = "ts5";
        resources.ApplyResources(this.separator5, "ts5");
        // 
        // tsbAlignCenter
        // 
        this.alignCenterButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.alignCenterButton, "tsbAlignCenter");
        this.alignCenterButton.Name = "tsbAlignCenter";
        this.alignCenterButton.Click += new System.EventHandler(this.AlignCenterClick);
        // 
        // ts6
        // 
        this.separator6.Name = "ts6";
        resources.ApplyResources(this.separator6, "ts6");
        // 
        // tsbAlignRight
        // 
        this.alignRightButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.alignRightButton, "tsbAlignRight");
        this.alignRightButton.Name = "tsbAlignRight";
        this.alignRightButton.Click += new System.EventHandler(this.AlignRightClick);
        // 
        // ts7
        // 
        this.separator7.Name = "ts7";
        resources.ApplyResources(this.separator7, "ts7");
        // 
        // tsbJustified
        // 
        this.justifyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.justifyButton, "tsbJustified");
        this.justifyButton.Name = "tsbJustified";
        this.justifyButton.Click += new System.EventHandler(this.JustifyClick);
        // 
        // ts8
        // 
        this.separator8.Name = "ts8";
        resources.ApplyResources(this.separator8, "ts8");
        // 
        // tsbImage
        // 
        this.imageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.imageButton, "tsbImage");
        this.imageButton.Name = "tsbImage";
        this.imageButton.Click += new System.EventHandler(this.InsertImageClick);
        // 
        // ts9
        // 
        this.separator9.Name = "ts9";
        resources.ApplyResources(this.separator9, "ts9");
        // 
        // tsbColor
        // 
        this.colorButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.colorButton, "tsbColor");
        this.colorButton.Name = "tsbColor";
        this.colorButton.Click += new System.EventHandler(this.ColorClick);
        // 
        // ts10
        // 
        this.separator10.Name = "ts10";
        resources.ApplyResources(this.separator10, "ts10");
        // 
        // tsbHTMLViewer
        // 
        this.loadDraftButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.loadDraftButton, "tsbHTMLViewer");
        this.loadDraftButton.Name = "tsbHTMLViewer";
        this.loadDraftButton.Click += new System.EventHandler(this.LoadDraft);
        // 
        // ts11
        // 
        this.separator11.Name = "ts11";
        resources.ApplyResources(this.separator11, "ts11");
        // 
        // tslFontColor
        // 
        this.fontFamilyLabel.Name = "tslFontColor";
        resources.ApplyResources(this.fontFamilyLabel, "tslFontColor");
        // 
        // tscFontFamilyUnicode
        // 
        this.fontFamilyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.fontFamilyComboBox.Name = "tscFontFamilyUnicode";
        resources.ApplyResources(this.fontFamilyComboBox, "tscFontFamilyUnicode");
        this.fontFamilyComboBox.DropDownClosed += new System.EventHandler(this.FontFamilyDropDownClosed);
        this.fontFamilyComboBox.MouseEnter += new System.EventHandler(this.FontFamilyMouseEnter);
        // 
        // ts12
        // 
        this.separator12.Name = "ts12";
        resources.ApplyResources(this.separator12, "ts12");
        // 
        // tslFontSize
        // 
        this.fontSizeLabel.Name = "tslFontSize";
        resources.ApplyResources(this.fontSizeLabel, "tslFontSize");
        // 
        // tscFontSize
        // 
        this.fontSizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.fontSizeComboBox.Items.AddRange(new object[] {
        resources.GetString("tscFontSize.Items"),
        resources.GetString("tscFontSize.Items1"),
        resources.GetString("tscFontSize.Items2"),
        resources.GetString("tscFontSize.Items3"),
        resources.GetString("tscFontSize.Items4"),
        resources.GetString("tscFontSize.Items5"),
        resources.GetString("tscFontSize.Items6"),
        resources.GetString("tscFontSize.Items7"),
        resources.GetString("tscFontSize.Items8"),
        resources.GetString("tscFontSize.Items9"),
        resources.GetString("tscFontSize.Items10"),
        resources.GetString("tscFontSize.Items11"),
        resources.GetString("tscFontSize.Items12"),
        resources.GetString("tscFontSize.Items13"),
        resources.GetString("tscFontSize.Items14"),
        resources.GetString("tscFontSize.Items15"),
        resources.GetString("tscFontSize.Items16"),
        resources.GetString("tscFontSize.Items17"),
        resources.GetString("tscFontSize.Items18"),
        resources.GetString("tscFontSize.Items19"),
        resources.GetString("tscFontSize.Items20"),
        resources.GetString("tscFontSize.Items21"),
        resources.GetString("tscFontSize.Items22"),
        resources.GetString("tscFontSize.Items23"),
        resources.GetString("tscFontSize.Items24"),
        resources.GetString("tscFontSize.Items25"),
        resources.GetString("tscFontSize.Items26"),
        resources.GetString("tscFontSize.Items27"),
        resources.GetString("tscFontSize.Items28")});
        this.fontSizeComboBox.Name = "tscFontSize";
        resources.ApplyResources(this.fontSizeComboBox, "tscFontSize");
        this.fontSizeComboBox.DropDownClosed += new System.EventHandler(this.FontSizeDropDownClosed);
        // 
        // ts13
        // 
        this.separator13.Name = "ts13";
        resources.ApplyResources(this.separator13, "ts13");
        // 
        // tslZoomToolStripUnicode
        // 
        this.zoomLabel.Name = "tslZoomToolStripUnicode";
        resources.ApplyResources(this.zoomLabel, "tslZoomToolStripUnicode");
        // 
        // tscZoomToolStripUnicode
        // 
        this.zoomDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
        resources.ApplyResources(this.zoomDropDownButton, "tscZoomToolStripUnicode");
        this.zoomDropDownButton.Name = "tscZoomToolStripUnicode";
        this.zoomDropDownButton.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ZoomItemClicked);
        // 
        // ts14
        // 
        this.separator14.Name = "ts14";
        resources.ApplyResources(this.separator14, "ts14");
        // 
        // tsbFindReplaceUnicode
        // 
        this.findButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.findButton, "tsbFindReplaceUnicode");
        this.findButton.Name = "tsbFindReplaceUnicode";
        this.findButton.Click += new System.EventHandler(this.FindClick);
        // 
        // tstFind
        // 
        this.findTextBox.Name = "tstFind";
        resources.ApplyResources(this.findTextBox, "tstFind");
        this.findTextBox.Click += new System.EventHandler(this.FindTextBoxClick);
        // 
        // pnlTypeArea
        // 
        resources.ApplyResources(this.typeAreaPanel, "pnlTypeArea");
        this.typeAreaPanel.Controls.Add(this.editorTextBox);
        this.typeAreaPanel.Controls.Add(this.unicodeRadioButton);
        this.typeAreaPanel.Controls.Add(this.rteRadioButton);
        this.typeAreaPanel.Name = "pnlTypeArea";
        // 
        // rtfTypeArea
        // 
        this.editorTextBox.AcceptsTab = true;
        resources.ApplyResources(this.editorTextBox, "rtfTypeArea");
        this.editorTextBox.BackColor = System.Drawing.Color.White;
        this.editorTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.editorTextBox.ContextMenuStrip = this.editorContextMenu;
        this.editorTextBox.Name = "rtfTypeArea";
        this.editorTextBox.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.EditorLinkClicked);
        // 
        // rtfTypeArea_MenuStrip
        // 
        this.editorContextMenu.BackColor = System.Drawing.Color.LightSkyBlue;
        this.editorContextMenu.Name = "rtfTypeArea_MenuStrip";
        resources.ApplyResources(this.editorContextMenu, "rtfTypeArea_MenuStrip");
        this.editorContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuOpening);
        // 
        // UICultureChanger1
        // 
        this.cultureChanger.AddForm(this);
        // 
        // tsRTEToolStrip
        // 
        this.rteToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.mailButton,
        this.rteSeparator1,
        this.printFileButton,
        this.rteSeparator2,
        this.exportLabel,
        this.exportComboBox,
        this.rteSeparator3,
        this.undoButton,
        this.copyButton,
        this.pasteButton,
        this.cutButton,
        this.rteSeparator4,
        this.helpButton,
        this.optionsButton});
        resources.ApplyResources(this.rteToolStrip, "tsRTEToolStrip");
        this.rteToolStrip.Name = "tsRTEToolStrip";
        // 
        // tsbBoldRTE
        // 
        resources.ApplyResources(this.mailButton, "tsbBoldRTE");
        this.mailButton.Name = "tsbBoldRTE";
        this.mailButton.Click += new System.EventHandler(this.MailButtonClick);
        // 
        // ts1RTE
        // 
        this.rteSeparator1.Name = "ts1RTE";
        resources.ApplyResources(this.rteSeparator1, "ts1RTE");
        // 
        // tsbUnderlineRTE
        // 
        resources.ApplyResources(this.printFileButton, "tsbUnderlineRTE");
        this.printFileButton.Name = "tsbUnderlineRTE";
        this.printFileButton.Click += new System.EventHandler(this.PrintFileClick);
        // 
        // ts2RTE
        // 
        this.rteSeparator2.Name = "ts2RTE";
        resources.ApplyResources(this.rteSeparator2, "ts2RTE");
        // 
        // tscFontFamilyRTE
        // 
        this.exportLabel.Name = "tscFontFamilyRTE";
        resources.ApplyResources(this.exportLabel, "tscFontFamilyRTE");
        // 
        // tscFontSizeRTE
        // 
        this.exportComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.exportComboBox.Items.AddRange(new object[] {
        resources.GetString("tscFontSizeRTE.Items"),
        resources.GetString("tscFontSizeRTE.Items1"),
        resources.GetString("tscFontSizeRTE.Items2"),
        resources.GetString("tscFontSizeRTE.Items3"),
        resources.GetString("tscFontSizeRTE.Items4"),
        resources.GetString("tscFontSizeRTE.Items5"),
        resources.GetString("tscFontSizeRTE.Items6"),
        resources.GetString("tscFontSizeRTE.Items7")});
        this.exportComboBox.Name = "tscFontSizeRTE";
        resources.ApplyResources(this.exportComboBox, "tscFontSizeRTE");
        this.exportComboBox.Sorted = true;
        this.exportComboBox.DropDownClosed += new System.EventHandler(this.ExportDropDownClosed);
        // 
        // ts3RTE
        // 
        this.rteSeparator3.Name = "ts3RTE";
        resources.ApplyResources(this.rteSeparator3, "ts3RTE");
        // 
        // tsbUndoRTE
        // 
        this.undoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.undoButton, "tsbUndoRTE");
        this.undoButton.Name = "tsbUndoRTE";
        this.undoButton.Click += new System.EventHandler(this.UndoClick);
        // 
        // tsbCopyRTE
        // 
        this.copyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.copyButton, "tsbCopyRTE");
        this.copyButton.Name = "tsbCopyRTE";
        this.copyButton.Click += new System.EventHandler(this.CopyClick);
        // 
        // tsbPasteRTE
        // 
        this.pasteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.pasteButton, "tsbPasteRTE");
        this.pasteButton.Name = "tsbPasteRTE";
        this.pasteButton.Click += new System.EventHandler(this.PasteClick);
        // 
        // tsbCutRTE
        // 
        this.cutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.cutButton, "tsbCutRTE");
        this.cutButton.Name = "tsbCutRTE";
        this.cutButton.Click += new System.EventHandler(this.CutClick);
        // 
        // ts4RTE
        // 
        this.rteSeparator4.Name = "ts4RTE";
        resources.ApplyResources(this.rteSeparator4, "ts4RTE");
        // 
        // tsbZoomInRTE
        // 
        this.helpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.helpButton, "tsbZoomInRTE");
        this.helpButton.Name = "tsbZoomInRTE";
        this.helpButton.Click += new System.EventHandler(this.HelpClick);
        // 
        // tsbZoomOutRTE
        // 
        this.optionsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        resources.ApplyResources(this.optionsButton, "tsbZoomOutRTE");
        this.optionsButton.Name = "tsbZoomOutRTE";
        this.optionsButton.Click += new System.EventHandler(this.OptionsClick);
        // 
        // FormMain
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.MediumTurquoise;
        this.Controls.Add(this.rteToolStrip);
        this.Controls.Add(this.unicodeToolStrip);
        this.Controls.Add(this.typeAreaPanel);
        this.Name = "FormMain";
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        this.Load += new System.EventHandler(this.MainFormLoad);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormClosing);
        this.unicodeToolStrip.ResumeLayout(false);
        this.unicodeToolStrip.PerformLayout();
        this.typeAreaPanel.ResumeLayout(false);
        this.typeAreaPanel.PerformLayout();
        this.rteToolStrip.ResumeLayout(false);
        this.rteToolStrip.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #region Code for Unicode Text Editor

    /// <summary>
    /// The font list fills on hover and is not sorted. Contains keeps repeated hovers from adding
    /// duplicates, and fonts installed later are appended.
    /// </summary>
    private void FontFamilyMouseEnter(object sender, System.EventArgs e)
    {
        using (System.Drawing.Text.FontCollection fonts = new System.Drawing.Text.InstalledFontCollection())
        for (int i = 0; (i < fonts.Families.Length); i++)
        {
            string name = fonts.Families[i].Name;
            if (!this.fontFamilyComboBox.Items.Contains(name))
                this.fontFamilyComboBox.Items.Add(name);
        }
    }
    /// <summary>
    /// Unicode mode replaces the selection's font with one built from the toolbox choices and Bold
    /// only, so italic or underline already on the selection is dropped. Both combo boxes must have
    /// a choice.
    /// </summary>
    private void BoldClick(object sender, System.EventArgs e)
    {
        if ((this.editorTextBox.Text.Length != 0))
        {
            if (this.unicodeRadioButton.Checked)
            {
                if (((fontFamilyComboBox.SelectedItem != null) && (fontSizeComboBox.SelectedItem != null)))
                {

                    // float.Parse uses the current culture, so the size strings from resources
                    // must parse in it.
                    this.editorTextBox.SelectionFont = new System.Drawing.Font(fontFamilyComboBox.SelectedItem.ToString(), float.Parse(fontSizeComboBox.SelectedItem.ToString()), System.Drawing.FontStyle.Bold);
                    toolTip.RemoveAll();
                }
                else
                {
                    this.toolTip.Show(("Please, choose font and font size " +
                                "using the font toolbox."), this);
                }
            }
            else if (rteRadioButton.Checked)
            {
                if ((editorTextBox.SelectedText.Length != 0))
                {
                    // Replacing the selection with itself as the search text yields just the
                    // wrapped copy; e.g. "abc" becomes "[B]abc[/B]".
                    editorTextBox.SelectedText = this.editorTextBox.SelectedText.Replace(
                                      editorTextBox.SelectedText, "[B]" + editorTextBox.SelectedText + "[/B]");
                }
            }
        }
    }
    /// <summary>
    /// Same rules as BoldClick, with Italic and [I]...[/I].
    /// </summary>
    private void ItalicClick(object sender, System.EventArgs e)
    {
        if ((this.editorTextBox.Text.Length != 0))
        {
            if (this.unicodeRadioButton.Checked)
            {
                if (((fontFamilyComboBox.SelectedItem != null) && (fontSizeComboBox.SelectedItem != null)))
                {
                    this.editorTextBox.SelectionFont = new System.Drawing.Font(fontFamilyComboBox.SelectedItem.ToString(), float.Parse(fontSizeComboBox.SelectedItem.ToString()), System.Drawing.FontStyle.Italic);
                    toolTip.RemoveAll();
                }
                else
                {
                    this.toolTip.Show(("Please, choose font and font size" +
                                " using the font toolbox."), this);
                }
            }
            else if (rteRadioButton.Checked)
            {
                if ((editorTextBox.SelectedText.Length != 0))
                {
                    editorTextBox.SelectedText = this.editorTextBox.SelectedText.Replace(
                                      editorTextBox.SelectedText, "[I]" + editorTextBox.SelectedText + "[/I]");
                }
            }
        }
    }
    /// <summary>
    /// Same rules as BoldClick, with Underline and [U]...[/U].
    /// </summary>
    private void UnderlineClick(object sender, System.EventArgs e)
    {
        if ((this.editorTextBox.Text.Length != 0))
        {
            if (this.unicodeRadioButton.Checked)
            {
                if (((fontFamilyComboBox.SelectedItem != null) && (fontSizeComboBox.SelectedItem != null)))
                {
                    this.editorTextBox.SelectionFont = new System.Drawing.Font(fontFamilyComboBox.SelectedItem.ToString(), float.Parse(fontSizeComboBox.SelectedItem.ToString()), System.Drawing.FontStyle.Underline);
                    toolTip.RemoveAll();
                }
                else
                {
                    this.toolTip.Show(("Please, choose font and font size" +
                                " using the font toolbox."), this);
                }
            }
            else if (rteRadioButton.Checked)
            {
                if ((editorTextBox.SelectedText.Length != 0))
                {
                    editorTextBox.SelectedText = this.editorTextBox.SelectedText.Replace(
                                      editorTextBox.SelectedText, "[U]" + editorTextBox.SelectedText + "[/U]");
                }
            }
        }
    }
    /// <summary>
    /// In Unicode mode the case change still needs both toolbox choices; RTE mode needs only a
    /// selection. ToUpper uses the current culture.
    /// </summary>
    private void UppercaseClick(object sender, System.EventArgs e)
    {
        if ((this.editorTextBox.Text.Length != 0))
        {
            if (this.unicodeRadioButton.Checked)
            {
                if (((fontFamilyComboBox.SelectedItem != null) && (fontSizeComboBox.SelectedItem != null)))
                {
                    this.editorTextBox.SelectedText = this.editorTextBox.SelectedText.Replace(
                                           this.editorTextBox.SelectedText, this.editorTextBox.SelectedText.ToUpper());
                    toolTip.RemoveAll();
                }
                else
                {
                    this.toolTip.Show(("Please, choose font and font size" +
                                " using the font toolbox."), this);
                }
            }
            else if (rteRadioButton.Checked)
            {
                if ((editorTextBox.SelectedText.Length != 0))
                {
                    editorTextBox.SelectedText = this.editorTextBox.SelectedText.Replace(
                                      editorTextBox.SelectedText, editorTextBox.SelectedText.ToUpper());
                }
            }
        }
    }
    /// <summary>
    /// Unlike UppercaseClick, neither mode needs a font choice; an empty selection changes nothing.
    /// </summary>
    private void LowercaseClick(object sender, System.EventArgs e)
    {
        if ((this.editorTextBox.Text.Length != 0))
        {
            if (this.unicodeRadioButton.Checked)
            {
                if ((this.editorTextBox.SelectedText != string.Empty))
                {
                    this.editorTextBox.SelectedText = this.editorTextBox.SelectedText.Replace(
                                           this.editorTextBox.SelectedText, this.editorTextBox.SelectedText.ToLower());
                }
            }
            else if (rteRadioButton.Checked)
            {
                if ((editorTextBox.SelectedText != string.Empty))
                {
                    this.editorTextBox.SelectedText = this.editorTextBox.SelectedText.Replace(
                                           this.editorTextBox.SelectedText, this.editorTextBox.SelectedText.ToLower());
                }
            }
        }
    }
    /// <summary>
    /// Unicode mode aligns the paragraphs touched by the selection or caret. RTE mode needs a
    /// non-empty selection and wraps it in tags.
    /// </summary>
    private void AlignLeftClick(object sender, System.EventArgs e)
    {
        if ((this.editorTextBox.Text.Length != 0))
        {
            if (this.unicodeRadioButton.Checked)
            {
                this.editorTextBox.SelectionAlignment = HorizontalAlignment.Left;
            }
            else if (rteRadioButton.Checked)
            {
                if ((editorTextBox.SelectedText.Length != 0))
                {
                    editorTextBox.SelectedText = this.editorTextBox.SelectedText.Replace(
                                      editorTextBox.SelectedText, ("{L}" + editorTextBox.SelectedText + "[_LFT_]"));
                }
            }
        }
    }
    private void AlignCenterClick(object sender, System.EventArgs e)
    {
        if ((this.editorTextBox.Text.Length != 0))
        {
            if (this.unicodeRadioButton.Checked)
            {
                this.editorTextBox.SelectionAlignment = HorizontalAlignment.Center;
            }
            else if (rteRadioButton.Checked)
            {
                if ((editorTextBox.SelectedText.Length != 0))
                {
                    editorTextBox.SelectedText = this.editorTextBox.SelectedText.Replace(
                                      editorTextBox.SelectedText, "{C}" + editorTextBox.SelectedText + "[_CNT_]");
                }
            }
        }
    }
    private void AlignRightClick(object sender, System.EventArgs e)
    {
        if ((this.editorTextBox.Text.Length != 0))
        {
            if (this.unicodeRadioButton.Checked)
            {
                this.editorTextBox.SelectionAlignment = HorizontalAlignment.Right;
            }
            else if (rteRadioButton.Checked)
            {
                if ((editorTextBox.SelectedText.Length != 0))
                {
                    editorTextBox.SelectedText = this.editorTextBox.SelectedText.Replace(
                                      editorTextBox.SelectedText, "{R}" + editorTextBox.SelectedText + "[_LFT_]");
                }
            }
        }
    }
    private void JustifyClick(object sender, System.EventArgs e)
    {
        if ((this.editorTextBox.Text.Length != 0))
        {
            if (this.unicodeRadioButton.Checked)
            {
                this.editorTextBox.SelectionAlignment = HorizontalAlignment.Left;
            }
            else if (rteRadioButton.Checked)
            {
                if ((editorTextBox.SelectedText.Length != 0))
                {
                    editorTextBox.SelectedText = this.editorTextBox.SelectedText.Replace(
                                      editorTextBox.SelectedText, "{J}" + editorTextBox.SelectedText + "[_LFT_]");
                }
            }
        }
    }
    /// <summary>
    /// The ShowDialog result is not checked. A cancel leaves FileName empty, which the test below
    /// catches.
    /// </summary>
    private void InsertImageClick(object sender, System.EventArgs e)
    {
        OpenFileDialog dialog = new OpenFileDialog();
        dialog.Title = "Insert an image at the typing position";
        dialog.Filter = "JPEG|*.jpg|Windows Bitmap|*.bmp|TIFF|*.tif|GIF|*.gif|PNG|*.png|All supported images|*.jpg;*.jpeg;*.gif;*.bmp;*.tiff;*.png";
        dialog.DefaultExt = "JPEG";
        dialog.FilterIndex = 1;
        dialog.FileName = String.Empty;
        dialog.ShowDialog();

        if (dialog.FileName == string.Empty) return;

        string fileName = dialog.FileName;

        if (this.unicodeRadioButton.Checked)
        {
            System.Drawing.Bitmap bitmap;

            // FromFile keeps the file locked until Dispose below.
            bitmap = (System.Drawing.Bitmap)System.Drawing.Image.FromFile(fileName);

            // RichTextBox has no direct image insert, so the picture goes in through the
            // clipboard. This replaces whatever the user had copied, and true keeps the data after
            // the program exits.
            Clipboard.SetDataObject(bitmap, true);

            System.Windows.Forms.IDataObject clipboardData = Clipboard.GetDataObject();

            Boolean hasBitmap = clipboardData.GetDataPresent(DataFormats.Bitmap);

            if (hasBitmap)
                editorTextBox.Paste(DataFormats.GetFormat(DataFormats.Bitmap));
            // Paste has already placed the picture in the document, so the bitmap can go.
            bitmap.Dispose();
        }
        else if (rteRadioButton.Checked)
        {
            // RTE tags hold forward slashes, e.g. C:\pics\a.png becomes C:/pics/a.png. The tag
            // goes at the end of the text, not at the caret.
            fileName = fileName.Replace(@"\", "/");
            editorTextBox.AppendText("[IMG]" + fileName + "[/IMG]");
        }
    }
    /// <summary>
    /// Unicode mode colours the selection. RTE mode needs both toolbox choices and wraps the whole
    /// text, not the selection, in one font tag.
    /// </summary>
    private void ColorClick(object sender, System.EventArgs e)
    {
        if (this.unicodeRadioButton.Checked)
        {
            System.Windows.Forms.ColorDialog dialog = new System.Windows.Forms.ColorDialog();
            if (dialog.ShowDialog() != DialogResult.Cancel)
                editorTextBox.SelectionColor = dialog.Color;

            toolTip.RemoveAll();
        }
        else if (rteRadioButton.Checked)
        {
            if (((fontFamilyComboBox.SelectedItem != null) && (fontSizeComboBox.SelectedItem != null)))
            {
                System.Windows.Forms.ColorDialog dialog = new System.Windows.Forms.ColorDialog();
                dialog.AllowFullOpen = true;
                dialog.Color = System.Drawing.Color.DarkBlue;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string colorText = string.Empty;

                    // Color.ToString gives "Color [Red]" for a named colour and "Color [A=255,
                    // R=10, G=20, B=30]" otherwise.
                    if (!dialog.Color.ToString().Contains("="))
                    {
                        char[] openBracket = {'['};
                        char[] closeBracket = {']'};
                        string[] openParts = dialog.Color.ToString().Split(openBracket);
                        // For the named form, the text between the brackets, e.g. "Red".
                        string[] closeParts = openParts[1].Split(closeBracket);
                        colorText = closeParts[0];
                    }
                    else
                    {
                        char[] separators = {'=', '.', ' ', ',', ']'};
                        // Splitting "Color [A=255, R=10, G=20, B=30]" gives Color, [A, 255, R, 10,
                        // G, 20, B, 30, so indexes 4, 6 and 8 hold R, G and B: "R=10-20-30".
                        string[] parts = dialog.Color.ToString().Split(separators, StringSplitOptions.RemoveEmptyEntries);
                        colorText = "R=" + parts[4] + "-" + parts[6] + "-" + parts[8];
                        colorText = colorText.Replace("Color", "");
                        colorText = colorText.Replace("color", "");
                    }

                    // For example "[F:Arial:12:red]text[_]" or "[F:Arial:12:r=10-20-30]text[_]".
                    string taggedText = "[F:" + fontFamilyComboBox.SelectedItem.ToString() + ":" +
                    fontSizeComboBox.SelectedItem.ToString() + ":" + colorText.ToLower() + "]" +
                    editorTextBox.Text + "[_]";

                    if ((editorTextBox.Text.Length != 0))
                    {
                        // Assigning Text drops any RichText formatting in the editor.
                        editorTextBox.Text = editorTextBox.Text.Replace(editorTextBox.Text, taggedText);
                    }
                }
            }
            else
            {
                this.toolTip.Show(("Please, choose font and font size" +
                                " using the font toolbox."), this);
            }
        }
    }
    /// <summary>
    /// Process.Start opens the link with its default handler; any failure is swallowed, so a click
    /// never shows an error.
    /// </summary>
    private void EditorLinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
    {
        try
        {
            System.Diagnostics.Process.Start(e.LinkText);
        }
        catch
        {
        }
    }
    /// <summary>
    /// Only RTE mode loads. After RecoveryForm closes, Final-Document.txt in the roaming
    /// application data folder is appended and then deleted, so it loads once. The PDF export
    /// writes the same file and leaves it there.
    /// </summary>
    protected internal void LoadDraft(object sender, System.EventArgs e)
    {
        if (this.unicodeRadioButton.Checked)
        {
            this.toolTip.Show(("To execute the command HTML Viewer, pass " +
                        "to the text Editor RTE in the toolbox"), this);
        }
        else if (rteRadioButton.Checked)
        {
            RecoveryForm recoveryForm = new RecoveryForm();
            recoveryForm.ShowDialog();

            if (System.IO.File.Exists(Environment.GetFolderPath
                (Environment.SpecialFolder.ApplicationData)
                + @"\Final-Document.txt"))
            {
                System.IO.StreamReader reader = new System.IO.StreamReader(Environment.GetFolderPath
                (Environment.SpecialFolder.ApplicationData)
                + @"\Final-Document.txt");
                string line;

                while ((line = reader.ReadLine()) != null)
                {
                    // Every line gets a newline, including the last, so the text ends with one.
                    editorTextBox.AppendText(line + Environment.NewLine);
                }
                reader.Close();
                System.IO.File.Delete(Environment.GetFolderPath
                (Environment.SpecialFolder.ApplicationData)
                + @"\Final-Document.txt");
            }
        }
    }
    #endregion
    #region Code for FormMain

    /// <summary>
    /// The menu is rebuilt on each opening. Clearing first avoids duplicate items, and the handlers
    /// attach only to the fresh items. The indexes below must follow the Add order.
    /// </summary>
    private void ContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
    {
        this.editorContextMenu.Items.Clear();
        this.editorContextMenu.Items.Add("Undo");
        this.editorContextMenu.Items.Add("Copy");
        this.editorContextMenu.Items.Add("Paste");
        this.editorContextMenu.Items.Add("Cut");
        this.editorContextMenu.Items.Add("Remove");
        this.editorContextMenu.Items.Add("Select all");

        this.editorContextMenu.Items[0].Click += new EventHandler(this.UndoMenuClick);
        this.editorContextMenu.Items[1].Click += new EventHandler(this.CopyMenuClick);
        this.editorContextMenu.Items[2].Click += new EventHandler(this.PasteMenuClick);
        this.editorContextMenu.Items[3].Click += new EventHandler(this.CutMenuClick);
        this.editorContextMenu.Items[4].Click += new EventHandler(this.RemoveMenuClick);
        this.editorContextMenu.Items[5].Click += new EventHandler(this.SelectAllMenuClick);
    }
    private void UndoMenuClick(object sender, System.EventArgs e)
    {
        this.editorTextBox.Undo();
    }
    private void CopyMenuClick(object sender, System.EventArgs e)
    {
        editorTextBox.Copy();
    }
    private void PasteMenuClick(object sender, System.EventArgs e)
    {
        editorTextBox.Paste();
    }
    private void CutMenuClick(object sender, System.EventArgs e)
    {
        editorTextBox.Cut();
    }
    private void RemoveMenuClick(object sender, System.EventArgs e)
    {
        // Deletes the selection without touching the clipboard.
        editorTextBox.SelectedText = string.Empty;
    }
    private void SelectAllMenuClick(object sender, System.EventArgs e)
    {
        editorTextBox.SelectAll();
    }
    private void MainFormLoad(object sender, System.EventArgs e)
    {
        // Pastes whatever is on the clipboard into the editor at start-up.
        editorTextBox.Paste();
        string language = string.Empty;

        // When the file exists, the last line containing "Language" gives the value after its
        // first '='. A line without '=' throws. A value other than English, Spanish or Portuguese
        // keeps the current culture. Only a missing file forces English.
        if (System.IO.File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Final-Outputs.ini"))
        {
            System.IO.StreamReader reader = new System.IO.StreamReader(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Final-Outputs.ini");
            string line;

            while ((line = reader.ReadLine()) != null)
            {
                if (line.Contains("Language"))
                {
                    char[] separator = {'='};
                    string[] parts = line.Split(separator);
                    language = parts[1];
                }
            }
            reader.Close();

            if (language != string.Empty)
            {
                if (language.Equals("English"))
                {
                    this.cultureChanger.ApplyCulture(new System.Globalization.CultureInfo("en"));
                }
                if (language.Equals("Spanish"))
                {
                    this.cultureChanger.ApplyCulture(new System.Globalization.CultureInfo("es"));
                }
                if (language.Equals("Portuguese"))
                {
                    this.cultureChanger.ApplyCulture(new System.Globalization.CultureInfo("pt"));
                }
            }
        }
        else
        {
            this.cultureChanger.ApplyCulture(new System.Globalization.CultureInfo("en"));
        }
        // Items are added once per form, since Load runs once. ZoomItemClicked expects the
        // "number%" form.
        this.zoomDropDownButton.DropDown.Items.Add("25%");
        this.zoomDropDownButton.DropDown.Items.Add("50%");
        this.zoomDropDownButton.DropDown.Items.Add("100%");
    }
    /// <summary>
    /// Colours every occurrence and leaves the last one selected. An empty editor skips the loop
    /// and shows the message.
    /// </summary>
    private void FindClick(object sender, System.EventArgs e)
    {
        int matchCount = 0;

        if (this.editorTextBox.Text != null)
        {
            for (int i = 0; i < editorTextBox.Text.Length; i++)
            {
                int length = this.findTextBox.Text.Length;
                // Each i restarts the search from i, so one occurrence is found and counted again
                // for each i up to it. matchCount is only tested for zero. An empty search text
                // matches at every i with length 0.
                int index = editorTextBox.Text.IndexOf(this.findTextBox.Text, i);

                if (index != -1)
                {
                    this.editorTextBox.Select(index, length);
                    System.Drawing.Color highlight = System.Drawing.Color.FromArgb(0, 250, 154);
                    editorTextBox.SelectionColor = highlight;
                    matchCount++;
                }
                else
                    break;
            }
        }
        if (matchCount == 0)
            MessageBox.Show("The requested term was not found ",
            string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }
    /// <summary>
    /// Applies to the whole editor, not the selection. int.Parse throws for a size like "10.5".
    /// ARDCLASSIC is always set bold.
    /// </summary>
    private void FontSizeDropDownClosed(object sender, System.EventArgs e)
    {
        if (fontFamilyComboBox.SelectedItem != null && fontSizeComboBox.SelectedItem != null)
        {
            if (this.fontFamilyComboBox.SelectedItem.ToString().Equals("ARDCLASSIC"))
            {
                editorTextBox.Font = new System.Drawing.Font(this.fontFamilyComboBox.SelectedItem.ToString(),
                       int.Parse(this.fontSizeComboBox.SelectedItem.ToString()),
                       System.Drawing.FontStyle.Bold);
            }
            else
                editorTextBox.Font = new System.Drawing.Font(this.fontFamilyComboBox.SelectedItem.ToString(),
                        int.Parse(this.fontSizeComboBox.SelectedItem.ToString()),
                        System.Drawing.FontStyle.Regular);
        }
    }
    /// <summary>
    /// Same as FontSizeDropDownClosed but always Regular, including for ARDCLASSIC.
    /// </summary>
    private void FontFamilyDropDownClosed(object sender, System.EventArgs e)
    {
        if (fontSizeComboBox.SelectedItem != null && fontFamilyComboBox.SelectedItem != null)
        {
            editorTextBox.Font = new System.Drawing.Font(this.fontFamilyComboBox.SelectedItem.ToString(),
                     int.Parse(this.fontSizeComboBox.SelectedItem.ToString()),
                     System.Drawing.FontStyle.Regular);
        }
    }
    private void PrintRichFileClick(object sender, System.EventArgs e)
    {
        OpenFileDialog dialog = new OpenFileDialog();

        dialog.Title = "Open an existing file to print";
        dialog.Filter = "RTF - RichText|*.rtf|DOC - MS Word|*.doc|DOCX - MS Word|*.docx|TXT - Text File|*.txt|XML - XML File|*.xml";
        dialog.DefaultExt = "RTF";
        dialog.FilterIndex = 1;
        dialog.FileName = string.Empty;
        dialog.ShowDialog();

        if (dialog.FileName == string.Empty) return;

        string fileName = dialog.FileName;
        TextExporter exporter = new TextExporter();
        exporter.ToPrinter(fileName);
    }
    private void OpenMailFormClick(object sender, System.EventArgs e)
    {
        MailForm mailForm = new MailForm();
        mailForm.ShowDialog();
    }

    /// <summary>
    /// "50%" trims to "50", giving ZoomFactor 0.5. Convert.ToSingle uses the current culture.
    /// </summary>
    private void ZoomItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
    {
        string zoomText = e.ClickedItem.Text;
        float zoom;

        char[] percent = { '%' };
        zoom = System.Convert.ToSingle(zoomText.Trim(percent));
        this.editorTextBox.ZoomFactor = zoom / 100;
    }
    private void MailButtonClick(object sender, System.EventArgs e)
    {
        MailForm mailForm = new MailForm();
        mailForm.ShowDialog();
    }
    /// <summary>
    /// A cancel leaves FileName empty and returns before printing.
    /// </summary>
    private void PrintFileClick(object sender, System.EventArgs e)
    {
        OpenFileDialog dialog = new OpenFileDialog();

        dialog.Title = "Open an existing file to print";
        dialog.Filter = "TXT - Text File|*.txt|XML - XML File|*.xml|RTF - RTF File|*.rtf|DOC - MS Word|*.doc|DOCX - MS Word|*.docx";
        dialog.DefaultExt = "RTF";
        dialog.FilterIndex = 1;
        dialog.FileName = string.Empty;
        dialog.ShowDialog();

        if (dialog.FileName == string.Empty) return;

        string fileName = dialog.FileName;
        TextExporter exporter = new TextExporter();
        exporter.ToPrinter(fileName);
    }
    /// <summary>
    /// The format tests are separate ifs on Contains, so an item whose text holds two keys runs
    /// both exports in this order. With an empty editor, Yes in the dialog disposes this form.
    /// </summary>
    private void ExportDropDownClosed(object sender, System.EventArgs e)
    {
        if (exportComboBox.SelectedItem != null)
        {
            if (this.exportComboBox.SelectedItem.ToString().Contains("PDF"))
            {
                if (this.editorTextBox.Text != string.Empty)
                {
                    string fileName = ChooseSaveFileName("Save as PDF");

                    if (fileName != string.Empty)
                    {
                        TextExporter exporter = new TextExporter();
                        // The PDF export goes through a plain-text copy in Final-Document.txt, the
                        // file LoadDraft reads and deletes.
                        System.IO.File.WriteAllText(Environment.GetFolderPath(
                            Environment.SpecialFolder.ApplicationData)
                            + @"\Final-Document.txt", this.editorTextBox.Text);
                        exporter.ToPDF(Environment.GetFolderPath(
                            Environment.SpecialFolder.ApplicationData)
                            + @"\Final-Document.txt", fileName);
                        this.documentSaved = true;
                    }
                }
                else
                {
                    ConfirmDialog dialog = new ConfirmDialog("ERROR NOTIFICATION", string.Empty, ConfirmDialog.ButtonSet.two_buttons);
                    dialog.SetMessage(
                        "You did not enter the text in the editor", "Do you want to close the editor?");

                    if (dialog.ShowDialog() == DialogResult.Yes) this.Dispose();
                }
            }
            if (exportComboBox.SelectedItem.ToString().Contains("RTF"))
            {
                if (this.editorTextBox.Text != string.Empty)
                {
                    string fileName = ChooseSaveFileName("Save as RTF");

                    if (fileName != string.Empty)
                    {
                        // Saved as RichText under whatever name and extension the user typed.
                        editorTextBox.SaveFile(fileName, System.Windows.Forms.RichTextBoxStreamType.RichText);
                        this.documentSaved = true;
                    }
                }
                else
                {
                    ConfirmDialog dialog = new ConfirmDialog("ERROR NOTIFICATION", string.Empty, ConfirmDialog.ButtonSet.two_buttons);
                    dialog.SetMessage(
                        "You did not enter the text in the editor", "Do you want to close the editor?");

                    if (dialog.ShowDialog() == DialogResult.Yes) this.Dispose();
                }
            }
            if (exportComboBox.SelectedItem.ToString().Contains("Microsoft Word"))
            {
                if (this.editorTextBox.Text != string.Empty)
                {
                    string fileName = ChooseSaveFileName("Save Microsoft Word Document");

                    if (fileName != string.Empty)
                    {
                        this.findTextBox.Clear();
                        // Also written as RichText, not as a Word format.
                        editorTextBox.SaveFile(fileName, System.Windows.Forms.RichTextBoxStreamType.RichText);
                        this.documentSaved = true;
                    }
                }
                else
                {
                    ConfirmDialog dialog = new ConfirmDialog("ERROR NOTIFICATION", string.Empty, ConfirmDialog.ButtonSet.two_buttons);
                    dialog.SetMessage(
                            "You did not enter the text in the editor", "Do you want to close the editor?");

                    if (dialog.ShowDialog() == DialogResult.Yes) this.Dispose();
                }
            }
            if (exportComboBox.SelectedItem.ToString().Contains("Microsoft Excel"))
            {
                if (this.editorTextBox.Text != string.Empty)
                {
                    string fileName = ChooseSaveFileName("Save Microsoft Excel Document");

                    if (fileName != string.Empty)
                    {
                        this.findTextBox.Clear();
                        TextExporter exporter = new TextExporter();
                        exporter.ToExcel(this.editorTextBox.Text, fileName, false);
                        this.documentSaved = true;
                    }
                }
                else
                {
                    ConfirmDialog dialog = new ConfirmDialog("ERROR NOTIFICATION", string.Empty, ConfirmDialog.ButtonSet.two_buttons);
                    dialog.SetMessage(
                            "You did not enter the text in the editor", "Do you want to close the editor?");

                    if (dialog.ShowDialog() == DialogResult.Yes) this.Dispose();
                }
            }
            if (exportComboBox.SelectedItem.ToString().Contains("TXT"))
            {
                if (this.editorTextBox.Text != string.Empty)
                {
                    this.findTextBox.Clear();
                    string fileName = ChooseSaveFileName("Save as TXT");

                    if (fileName != string.Empty)
                    {
                        // PlainText drops all formatting; RTE tags stay as literal text.
                        editorTextBox.SaveFile(fileName, System.Windows.Forms.RichTextBoxStreamType.PlainText);
                        this.documentSaved = true;
                    }
                }
                else
                {
                    ConfirmDialog dialog = new ConfirmDialog("ERROR NOTIFICATION", string.Empty, ConfirmDialog.ButtonSet.two_buttons);
                    dialog.SetMessage(
                        "You did not enter the text in the editor", "Do you want to close the editor?");

                    if (dialog.ShowDialog() == DialogResult.Yes) this.Dispose();
                }
            }
            if (exportComboBox.SelectedItem.ToString().Contains("HTML"))
            {
                if (this.editorTextBox.Text != string.Empty)
                {
                    this.findTextBox.Clear();
                    string fileName = ChooseSaveFileName("Save as HTML");

                    if (fileName != string.Empty)
                    {
                        TextExporter exporter = new TextExporter();
                        exporter.ToHTML(this.editorTextBox.Text, fileName, "HTML");
                        this.documentSaved = true;
                    }
                }
                else
                {
                    ConfirmDialog dialog = new ConfirmDialog("ERROR NOTIFICATION", string.Empty, ConfirmDialog.ButtonSet.two_buttons);
                    dialog.SetMessage(
                            "You did not enter the text in the editor", "Do you want to close the editor?");

                    if (dialog.ShowDialog() == DialogResult.Yes) this.Dispose();
                }
            }
            if (exportComboBox.SelectedItem.ToString().Contains("XML"))
            {
                if (this.editorTextBox.Text != string.Empty)
                {
                    this.findTextBox.Clear();
                    string fileName = ChooseSaveFileName("Save as XML");

                    if (fileName != string.Empty)
                    {
                        TextExporter exporter = new TextExporter();
                        exporter.ToXML(this.editorTextBox.Text, fileName, false);
                        this.documentSaved = true;
                    }
                }
                else
                {
                    ConfirmDialog dialog = new ConfirmDialog("ERROR NOTIFICATION", string.Empty, ConfirmDialog.ButtonSet.two_buttons);
                    dialog.SetMessage(
                        "You did not enter the text in the editor", "Do you want to close the editor?");

                    if (dialog.ShowDialog() == DialogResult.Yes) this.Dispose();
                }
            }
            // Marks the document saved without writing it, so closing afterwards asks nothing.
            if (exportComboBox.SelectedItem.ToString().Contains("To Print"))
            {
                PreferencesForm preferencesForm = new PreferencesForm();
                preferencesForm.ShowDialog();
                this.documentSaved = true;
            }
        }
    }

    /// <summary>
    /// filter is only the display name; the pattern is always *.*, e.g. "Save as PDF|*.*", so no
    /// extension is added. Returns "" on cancel, which every caller tests.
    /// </summary>
    public string ChooseSaveFileName(string filter)
    {
        string fileName = string.Empty;
        SaveFileDialog dialog = new SaveFileDialog();
        dialog.Title = "Save Document As";
        dialog.Filter = filter + "|*.*";
        dialog.FilterIndex = 1;
        dialog.OverwritePrompt = true;
        if (dialog.ShowDialog() != DialogResult.Cancel) fileName = dialog.FileName;
        return fileName;
    }
    /// <summary>
    /// An empty editor or a saved document closes without asking. Otherwise any answer but Yes
    /// cancels the close.
    /// </summary>
    private void MainFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        if ((this.editorTextBox.Text != string.Empty))
        {
            if (this.documentSaved)
            {
            }
            else
            {
                VistaTaskDialog.TaskDialog dialog = new VistaTaskDialog.TaskDialog(
                    "Document has not been saved! Exit anyway?", string.Empty,
            VistaTaskDialog.TaskDialog.IconType.Question);
                dialog.SetButtonYesText("E&xit", string.Empty);
                dialog.SetButtonNoText("&Continue Work", string.Empty);

                if (dialog.ShowDialog() == DialogResult.Yes)
                {
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
    }

    #endregion

    /// <summary>
    /// Each click clears the search text, even mid-edit.
    /// </summary>
    private void FindTextBoxClick(object sender, System.EventArgs e)
    {
        this.findTextBox.Text = string.Empty;
    }
    private void UndoClick(object sender, System.EventArgs e)
    {
        this.editorTextBox.Undo();
    }
    private void CopyClick(object sender, System.EventArgs e)
    {
        editorTextBox.Copy();
    }
    private void PasteClick(object sender, System.EventArgs e)
    {
        editorTextBox.Paste();
    }
    private void CutClick(object sender, System.EventArgs e)
    {
        editorTextBox.Cut();
    }
    private void OptionsClick(object sender, System.EventArgs e)
    {

        OptionsForm optionsForm = new OptionsForm();
        optionsForm.ShowDialog();
    }
    private void HelpClick(object sender, System.EventArgs e)
    {
        // StartupPath has no trailing separator, hence the backslash. A missing help file makes
        // Process.Start throw.
        System.Diagnostics.Process.Start(Application.StartupPath + @"\Final-Help.chm");
    }
    /// <summary>
    /// Unicode is checked before this handler is attached, so the draft button starts enabled.
    /// LoadDraft therefore checks the mode itself.
    /// </summary>
    private void UnicodeCheckedChanged(object sender, System.EventArgs e)
    {
        if (this.unicodeRadioButton.Checked) loadDraftButton.Enabled = false;
    }
    /// <summary>
    /// Both handlers fire on a switch; each acts only for the button that became checked.
    /// </summary>
    private void RteCheckedChanged(object sender, System.EventArgs e)
    {
        if (rteRadioButton.Checked) loadDraftButton.Enabled = true;
    }
}
