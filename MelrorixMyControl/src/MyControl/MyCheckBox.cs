using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Melrorix.MyControl.MyControl
{
    /// <summary>
    /// Check box that can head or belong to a group: ticking a box with AChilds ticks or clears
    /// them all; a box with AParent ticks its parent when all the parent's children are ticked and
    /// clears it otherwise, unless SkipParent is set.
    /// </summary>
    public class MyCheckBox : CheckBox
    {
        private bool updating;

        public MyCheckBox()
        {
        }

        public MyCheckBox(IContainer container)
        {
            container.Add(this);
        }

        [DefaultValue(null)]
        public MyCheckBox AParent { get; set; }

        [DefaultValue(null)]
        public List<MyCheckBox> AChilds { get; set; }

        [DefaultValue(false)]
        public bool SkipParent { get; set; }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (updating)
                return;
            if (AChilds != null)
            {
                foreach (MyCheckBox child in AChilds)
                {
                    child.updating = true;
                    child.Checked = Checked;
                    child.updating = false;
                }
            }
            if (AParent != null && !SkipParent && AParent.AChilds != null)
            {
                AParent.updating = true;
                AParent.Checked = AParent.AChilds.TrueForAll(c => c.Checked);
                AParent.updating = false;
            }
        }
    }
}
