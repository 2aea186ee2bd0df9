// Stand-in for DevExpress (see README): text, button, date, popup, memo, picture and check editors.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit properties;

        public TextEdit()
        {
            properties = CreateProperties();
            properties.Changed = ApplyProperties;
        }

        public RepositoryItemTextEdit Properties
        {
            get { return properties; }
        }

        public virtual object EditValue
        {
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }

        public event EventHandler EditValueChanged;

        protected virtual RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemTextEdit();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!properties.EventsLocked) EditValueChanged?.Invoke(this, e);
        }

        private void ApplyProperties()
        {
            properties.Appearance.ApplyTo(this);
            ReadOnly = properties.TextReadOnly;
            PasswordChar = properties.PasswordChar;
            AutoSize = properties.AutoHeight;
            TextAlign = properties.Appearance.TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }

    public class ButtonEdit : TextEdit
    {
        public new RepositoryItemButtonEdit Properties
        {
            get { return (RepositoryItemButtonEdit)base.Properties; }
        }

        protected override RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemButtonEdit();
        }

        // The editor buttons become buttons docked at the box's edge.
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            foreach (EditorButton button in Properties.Buttons)
            {
                Button control = new Button();
                control.Dock = button.IsLeft ? DockStyle.Left : DockStyle.Right;
                control.Width = button.Width > 0 ? button.Width : Height;
                control.Text = button.Kind == ButtonPredefines.Combo ? "v" : button.Kind == ButtonPredefines.Delete ? "x" : button.Caption;
                control.Image = button.Image;
                control.Enabled = button.Enabled;
                control.Visible = button.Visible;
                control.Click += delegate { OnButtonClick(button); };
                button.Control = control;
                Controls.Add(control);
            }
        }

        protected virtual void OnButtonClick(EditorButton button)
        {
        }
    }

    // An editor whose button opens a small window below it.
    public abstract class PopupBaseEdit : ButtonEdit
    {
        private Form popup;

        public virtual void ShowPopup()
        {
            Control content = GetPopupContent();
            if (content == null || popup != null) return;
            popup = new Form();
            popup.FormBorderStyle = PopupBorderStyle;
            popup.ShowInTaskbar = false;
            popup.StartPosition = FormStartPosition.Manual;
            popup.Location = PointToScreen(new Point(0, Height));
            popup.ClientSize = content.Size;
            content.Location = Point.Empty;
            popup.Controls.Add(content);
            Form owner = FindForm();
            popup.Show(owner);
            // A popup left open would outlive its form.
            if (owner != null) owner.FormClosed += delegate { ClosePopup(); };
        }

        // The content stays alive for the next popup.
        public virtual void ClosePopup()
        {
            if (popup == null) return;
            Form closing = popup;
            popup = null;
            closing.Controls.Clear();
            closing.Dispose();
        }

        protected virtual FormBorderStyle PopupBorderStyle
        {
            get { return FormBorderStyle.None; }
        }

        // Null when the editor has nothing to pop up.
        protected abstract Control GetPopupContent();

        protected override void OnButtonClick(EditorButton button)
        {
            if (popup != null) ClosePopup();
            else ShowPopup();
        }
    }

    public class PopupContainerEdit : PopupBaseEdit
    {
        public new RepositoryItemPopupContainerEdit Properties
        {
            get { return (RepositoryItemPopupContainerEdit)base.Properties; }
        }

        protected override RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemPopupContainerEdit();
        }

        protected override FormBorderStyle PopupBorderStyle
        {
            get { return Properties.PopupSizeable ? FormBorderStyle.SizableToolWindow : Properties.ShowPopupCloseButton ? FormBorderStyle.FixedToolWindow : FormBorderStyle.None; }
        }

        protected override Control GetPopupContent()
        {
            PopupContainerControl control = Properties.PopupControl;
            if (control != null) control.OwnerEdit = this;
            return control;
        }
    }

    public class PopupContainerControl : PanelControl
    {
        public PopupContainerEdit OwnerEdit { get; internal set; }
    }

    public class DateEdit : PopupBaseEdit
    {
        private MonthCalendar calendar;

        public new RepositoryItemDateEdit Properties
        {
            get { return (RepositoryItemDateEdit)base.Properties; }
        }

        // The date shown, or null when the text holds none.
        public override object EditValue
        {
            get
            {
                DateTime date;
                return DateTime.TryParse(Text, out date) ? (object)date : null;
            }
            set { Text = value is DateTime ? ((DateTime)value).ToShortDateString() : ""; }
        }

        // DateTime.MinValue when empty.
        public DateTime DateTime
        {
            get { return EditValue as DateTime? ?? DateTime.MinValue; }
            set { EditValue = value; }
        }

        protected override RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemDateEdit();
        }

        protected override Control GetPopupContent()
        {
            if (Properties.ReadOnly || Properties.ShowDropDown == ShowDropDown.Never) return null;
            if (calendar == null)
            {
                calendar = new MonthCalendar();
                calendar.MaxSelectionCount = 1;
                calendar.DateSelected += delegate(object sender, DateRangeEventArgs e)
                {
                    DateTime = e.Start;
                    ClosePopup();
                };
            }
            Properties.AppearanceDropDown.ApplyTo(calendar);
            if (EditValue != null) calendar.SetDate(DateTime);
            return calendar;
        }
    }

    public class PictureEdit : PictureBox
    {
        public RepositoryItem Properties { get; } = new RepositoryItem();

        // An image is shown; anything else shows nothing.
        public object EditValue
        {
            get { return Image; }
            set { Image = value as Image; }
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties.Changed = delegate
            {
                Text = Properties.Caption;
                Properties.Appearance.ApplyTo(this);
            };
        }

        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();
    }
}
