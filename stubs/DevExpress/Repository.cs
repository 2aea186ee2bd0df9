// Stand-in for DevExpress (see README): the editors' settings (their Properties).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        private bool readOnly;
        private bool autoHeight = true;
        private int lockCount;

        // Set by the owning editor, which applies the settings on every change.
        internal Action Changed;

        public RepositoryItem()
        {
            Appearance.Changed = OnChanged;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnChanged(); }
        }

        public bool AutoHeight
        {
            get { return autoHeight; }
            set { autoHeight = value; OnChanged(); }
        }

        // While locked the editor raises no EditValueChanged.
        internal bool EventsLocked
        {
            get { return lockCount > 0; }
        }

        public void LockEvents()
        {
            lockCount++;
        }

        public void UnLockEvents()
        {
            lockCount--;
        }

        /// <summary>
        /// Does nothing in this stub, so each setter's change is applied at once; DevExpress holds
        /// the changes until EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void OnChanged()
        {
            Changed?.Invoke();
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private char passwordChar;

        public char PasswordChar
        {
            get { return passwordChar; }
            set { passwordChar = value; OnChanged(); }
        }

        internal virtual bool TextReadOnly
        {
            get { return ReadOnly; }
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        public List<EditorButton> Buttons { get; } = new List<EditorButton>();

        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set { textEditStyle = value; OnChanged(); }
        }

        internal override bool TextReadOnly
        {
            get { return ReadOnly || textEditStyle == TextEditStyles.DisableTextEditor; }
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public DefaultBoolean AllowNullInput { get; set; }
        public ShowDropDown ShowDropDown { get; set; }
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDropDownHeader { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDropDownHeaderHighlight { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDropDownHighlight { get; } = new AppearanceObject();
        public AppearanceObject AppearanceWeekNumber { get; } = new AppearanceObject();
        public RepositoryItemButtonEdit VistaTimeProperties { get; } = new RepositoryItemButtonEdit();
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit
    {
        public PopupContainerControl PopupControl { get; set; }
        public bool PopupSizeable { get; set; }
        public bool ShowPopupCloseButton { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption;

        public string Caption
        {
            get { return caption; }
            set { caption = value; OnChanged(); }
        }

        public bool AutoWidth { get; set; }
        public CheckStyles CheckStyle { get; set; }
        public int RadioGroupIndex { get; set; }
    }
}
