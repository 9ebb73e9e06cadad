/*
 * Each test shows a fresh MainForm and drives its editor RichTextBox through private toolbar
 * buttons, combo boxes and the context menu, then checks the text or the formatting of a
 * selection. In unicode mode the buttons set RichTextBox styles, and the styles need a font family
 * and size chosen first. After rteRadioButton is checked, the same buttons write bracket tags such
 * as [B]…[/B] into the text. The family used is the platform's generic sans-serif name, so no
 * fixed font has to be installed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

public class FormattingTests : IDisposable
{
    private readonly MainForm form = new MainForm();
    private readonly RichTextBox editor;
    private readonly string family = FontFamily.GenericSansSerif.Name;

    public FormattingTests()
    {
        form.Show();
        editor = form.editorTextBox;
    }

    public void Dispose()
    {
        form.Dispose();
    }

    /// <summary>The editor's text without the line break that a paste may add under Mono.</summary>
    private string Plain
    {
        // Every "\n" is removed, not only a trailing one, so this suits only text that is one
        // line.
        get { return editor.Text.Replace("\n", string.Empty); }
    }

    private void Rte()
    {
        Ui.Field<RadioButton>(form, "rteRadioButton").Checked = true;
    }

    private void ChooseFont()
    {
        ToolStripComboBox families = Ui.Field<ToolStripComboBox>(form, "fontFamilyComboBox");
        // SelectedItem can only take a value present in Items, so the family is added first; "12"
        // is not added and must already be in the size list.
        families.Items.Add(family);
        families.SelectedItem = family;
        Ui.Field<ToolStripComboBox>(form, "fontSizeComboBox").SelectedItem = "12";
    }

    /// <summary>Selects the middle word of "one two three", presses the button and returns the text.</summary>
    private string Press(string button)
    {
        editor.Text = "one two three";
        // Start 4 and length 3 select "two" in "one two three".
        editor.Select(4, 3);
        Ui.Click(form, button);
        return editor.Text;
    }

    [Fact]
    public void UnicodeStylesNeedAFontAndSize()
    {
        Press("boldButton");
        // Without a chosen font and size, the bold button leaves the selection unchanged.
        Assert.False(editor.SelectionFont.Bold);

        ChooseFont();
        Press("boldButton");
        Assert.True(editor.SelectionFont.Bold);
        Press("italicButton");
        Assert.True(editor.SelectionFont.Italic);
        Press("underlineButton");
        Assert.True(editor.SelectionFont.Underline);
        Assert.Equal("one TWO three", Press("uppercaseButton"));
        editor.Text = "ONE";
        editor.SelectAll();
        Ui.Click(form, "lowercaseButton");
        Assert.Equal("one", editor.Text);
    }

    [Fact]
    public void UnicodeAlignmentSetsTheParagraph()
    {
        Press("alignCenterButton");
        Assert.Equal(HorizontalAlignment.Center, editor.SelectionAlignment);
        Press("alignRightButton");
        Assert.Equal(HorizontalAlignment.Right, editor.SelectionAlignment);
        Press("alignLeftButton");
        Assert.Equal(HorizontalAlignment.Left, editor.SelectionAlignment);
    }

    [Fact]
    public void RteButtonsWrapTheSelectionInTags()
    {
        Rte();
        Assert.Equal("one [B]two[/B] three", Press("boldButton"));
        Assert.Equal("one [I]two[/I] three", Press("italicButton"));
        Assert.Equal("one [U]two[/U] three", Press("underlineButton"));
        Assert.Equal("one TWO three", Press("uppercaseButton"));
        // Left, right and justify all close with [_LFT_]; only centre closes with [_CNT_], e.g.
        // "{R}two[_LFT_]".
        Assert.Equal("one {L}two[_LFT_] three", Press("alignLeftButton"));
        Assert.Equal("one {C}two[_CNT_] three", Press("alignCenterButton"));
        Assert.Equal("one {R}two[_LFT_] three", Press("alignRightButton"));
        Assert.Equal("one {J}two[_LFT_] three", Press("justifyButton"));
    }

    [Fact]
    public void RteInsertImageAppendsTheTag()
    {
        Rte();
        editor.Text = "Picture: ";
        string image = System.IO.Path.GetTempFileName();
        Ui.AnswerFile(image);
        Ui.Click(form, "imageButton");
        // GetTempFileName creates an empty file. Its path must be appended at the end of the text
        // between the IMG tags.
        Assert.Equal("Picture: [IMG]" + image + "[/IMG]", editor.Text);
        System.IO.File.Delete(image);
    }

    [Fact]
    public void RteColourWrapsTheTextInOneFontTag()
    {
        Rte();
        ChooseFont();
        editor.Text = "coloured";
        Ui.AnswerButton("OK");
        Ui.Click(form, "colorButton");
        // The family is regex-escaped for the pattern. DarkBlue is (0, 0, 139), so both a colour
        // name and an RGB form pass, and the anchors demand exactly one font tag around the whole
        // text.
        Assert.Matches("^\\[F:" + Regex.Escape(family) + ":12:(darkblue|r=0-0-139)\\]coloured\\[_\\]$", editor.Text);
        Assert.Equal(0, Ui.Pending);
    }

    [Fact]
    public void FontListsAndZoomSetTheEditor()
    {
        ToolStripComboBox families = Ui.Field<ToolStripComboBox>(form, "fontFamilyComboBox");
        Ui.Raise(families, "OnMouseEnter");
        // The event is raised twice, and the list must still equal the installed families without
        // duplicates.
        Ui.Raise(families, "OnMouseEnter");
        using (InstalledFontCollection installed = new InstalledFontCollection())
            Assert.Equal(installed.Families.Select(f => f.Name).Distinct(), families.Items.Cast<string>());
        // After clearing, ChooseFont leaves the generic family as the only item.
        families.Items.Clear();
        ChooseFont();
        Ui.Raise(families, "OnDropDownClosed");
        Assert.Equal(family, editor.Font.Name);
        Ui.Field<ToolStripComboBox>(form, "fontSizeComboBox").SelectedItem = "20";
        Ui.Raise(Ui.Field<ToolStripComboBox>(form, "fontSizeComboBox"), "OnDropDownClosed");
        Assert.Equal(20f, editor.Font.Size);

        ToolStripDropDownButton zoom = Ui.Field<ToolStripDropDownButton>(form, "zoomDropDownButton");
        Ui.Raise(zoom, "OnDropDownItemClicked", new ToolStripItemClickedEventArgs(zoom.DropDownItems[0]));
        // The first zoom item must set the zoom factor to 0.25.
        Assert.Equal(0.25f, editor.ZoomFactor);
    }

    [Fact]
    public void FindHighlightsEachMatchOrSaysNotFound()
    {
        editor.Text = "ab cd ab";
        Ui.Field<ToolStripTextBox>(form, "findTextBox").Text = "ab";
        Ui.Click(form, "findButton");
        Color highlight = Color.FromArgb(0, 250, 154);
        editor.Select(6, 2);
        // (0, 250, 154) is the highlight colour. ToArgb is compared because Color equality also
        // compares names, and a named colour never equals an ARGB one.
        Assert.Equal(highlight.ToArgb(), editor.SelectionColor.ToArgb());
        editor.Select(0, 2);
        Assert.Equal(highlight.ToArgb(), editor.SelectionColor.ToArgb());

        List<string> shown = new List<string>();
        Ui.AnswerMessage(shown);
        Ui.Field<ToolStripTextBox>(form, "findTextBox").Text = "zz";
        Ui.Click(form, "findButton");
        // The expected message ends with a space.
        Assert.Equal("The requested term was not found ", shown[0]);
    }

    [Fact]
    public void ClipboardButtonsAndTheContextMenu()
    {
        Press("cutButton");
        // Cutting "two" leaves both of its surrounding spaces.
        Assert.Equal("one  three", Plain);
        Ui.Click(form, "undoButton");
        Assert.Equal("one two three", Plain);
        editor.Select(0, 3);
        Ui.Click(form, "copyButton");
        editor.Select(editor.TextLength, 0);
        Ui.Click(form, "pasteButton");
        // Paste at the end appends "one" with no separator.
        Assert.Equal("one two threeone", Plain);

        ContextMenuStrip menu = Ui.Field<ContextMenuStrip>(form, "editorContextMenu");
        Ui.Raise(menu, "OnOpening", new CancelEventArgs());
        // Traced by index through the asserts below: item 4 removes the selection, 5 selects all,
        // 3 removes everything selected, 0 undoes, 1 copies and 2 pastes at the caret.
        Assert.Equal(6, menu.Items.Count);
        editor.Text = "one two three";
        editor.Select(4, 4);
        menu.Items[4].PerformClick();
        Assert.Equal("one three", Plain);
        menu.Items[5].PerformClick();
        Assert.Equal(editor.TextLength, editor.SelectionLength);
        menu.Items[3].PerformClick();
        Assert.Equal(string.Empty, Plain);
        menu.Items[0].PerformClick();
        Assert.Equal("one three", Plain);
        editor.Select(0, 4);
        menu.Items[1].PerformClick();
        editor.Select(0, 0);
        menu.Items[2].PerformClick();
        Assert.Equal("one one three", Plain);
    }

    [Fact]
    public void ModeButtonsSwitchLoadDraft()
    {
        ToolStripButton loadDraft = Ui.Field<ToolStripButton>(form, "loadDraftButton");
        Rte();
        // Load draft must be enabled in RTE mode and disabled in unicode mode.
        Assert.True(loadDraft.Enabled);
        Ui.Field<RadioButton>(form, "unicodeRadioButton").Checked = true;
        Assert.False(loadDraft.Enabled);
    }
}
