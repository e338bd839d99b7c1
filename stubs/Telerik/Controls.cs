// Stand-in for Telerik's page view, button, group box and radio button (Telerik.WinControls.UI):
// only the members that dummyReader uses, each built on the WinForms control it stands for.
using System;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadPageView : TabControl
    {
    }

    public class RadPageViewPage : TabPage
    {
    }

    public class RadButton : Button
    {
    }

    public class RadGroupBox : GroupBox
    {
        public string HeaderText
        {
            get { return Text; }
            set { Text = value; }
        }
    }

    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    public class StateChangedEventArgs : EventArgs
    {
    }

    public class RadRadioButton : RadioButton
    {
        public event StateChangedEventHandler ToggleStateChanged;

        public bool IsChecked
        {
            get { return Checked; }
            set { Checked = value; }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (ToggleStateChanged != null)
                ToggleStateChanged(this, new StateChangedEventArgs());
        }
    }
}
