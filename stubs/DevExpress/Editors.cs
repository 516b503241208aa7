// Stand-in for the DevExpress WinForms editors, skins and look-and-feel that Quoted calls.
// Each control is the System.Windows.Forms control underneath; what is set on its Appearance
// or Properties reaches that control. Skins and look-and-feel draw nothing of their own here.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public class AppearanceOptions
    {
        public bool UseBackColor, UseBorderColor, UseForeColor;
    }

    public class AppearanceObject
    {
        internal Control Owner;
        Color backColor, foreColor;
        Font font;

        public AppearanceObject(Control owner) { Owner = owner; Options = new AppearanceOptions(); }
        public AppearanceOptions Options { get; private set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Color BackColor { get { return backColor; } set { backColor = value; if (Owner != null) Owner.BackColor = value; } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; if (Owner != null) Owner.ForeColor = value; } }
        public Font Font { get { return font; } set { font = value; if (Owner != null) Owner.Font = value; } }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, UltraFlat }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem
    {
        public RepositoryItem() { Appearance = new AppearanceObject(null); }
        public AppearanceObject Appearance { get; private set; }
        public BorderStyles BorderStyle { get; set; }
        public bool AllowFocused { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemPictureEdit : RepositoryItem { }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public bool ShowTitle { get; set; }
        /// <summary>
        /// Maximum lives on the owning ProgressBar in this stub, so it throws on an item that no
        /// ProgressBarControl owns, while a DevExpress repository item keeps its own Maximum.
        /// </summary>
        public int Maximum { get { return ((ProgressBar)Appearance.Owner).Maximum; } set { ((ProgressBar)Appearance.Owner).Maximum = value; } }
    }
}

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form { }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl() { Appearance = new AppearanceObject(this); }
        public AppearanceObject Appearance { get; private set; }
        public new BorderStyles BorderStyle { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class LabelControl : Label
    {
        public LabelControl() { Appearance = new AppearanceObject(this); AutoSize = true; }
        public AppearanceObject Appearance { get; private set; }
    }

    public class SimpleButton : Button
    {
        public SimpleButton() { Appearance = new AppearanceObject(this); }
        public AppearanceObject Appearance { get; private set; }
        public BorderStyles ButtonStyle { get; set; }
        public bool AllowFocus { get { return GetStyle(ControlStyles.Selectable); } set { SetStyle(ControlStyles.Selectable, value); } }
    }

    public class PictureEdit : PictureBox
    {
        public PictureEdit() { Properties = new RepositoryItemPictureEdit(); Properties.Appearance.Owner = this; }
        public RepositoryItemPictureEdit Properties { get; private set; }
        public object EditValue { get { return Image; } set { Image = value as Image; } }
    }

    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl() { Properties = new RepositoryItemProgressBar(); Properties.Appearance.Owner = this; }
        public RepositoryItemProgressBar Properties { get; private set; }
        public object EditValue { get { return Value; } set { Value = Convert.ToInt32(value); } }
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        /// <summary>
        /// Does nothing here, while DevExpress lets skins paint form title bars and borders once
        /// this is called.
        /// </summary>
        public static void EnableFormSkins() { }
    }
}

namespace DevExpress.UserSkins
{
    public static class OfficeSkins
    {
        /// <summary>
        /// Registers nothing here, while DevExpress makes the Office skins available to
        /// SetSkinStyle.
        /// </summary>
        public static void Register() { }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static readonly UserLookAndFeel Default = new UserLookAndFeel();
        /// <summary>
        /// The skin name is ignored here, while DevExpress applies that skin to every control that
        /// uses the default look and feel.
        /// </summary>
        public void SetSkinStyle(string skinName) { }
    }
}
