// Stand-in for Troschuetz.UICultureChanger (no registry serves it): a small working replacement
// with only the members that the forms call.
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Troschuetz
{
    public class UICultureChanger : Component
    {
        private readonly List<Form> forms = new List<Form>();

        public void AddForm(Form form)
        {
            forms.Add(form);
        }

        /// <summary>Sets the thread's UI culture and re-applies each added form's resources for it.</summary>
        public void ApplyCulture(CultureInfo culture)
        {
            Thread.CurrentThread.CurrentUICulture = culture;
            foreach (Form form in forms)
            {
                ComponentResourceManager resources = new ComponentResourceManager(form.GetType());
                resources.ApplyResources(form, "$this", culture);
                ApplyControls(resources, form.Controls, culture);
            }
        }

        private static void ApplyControls(ComponentResourceManager resources, Control.ControlCollection controls, CultureInfo culture)
        {
            foreach (Control control in controls)
            {
                resources.ApplyResources(control, control.Name, culture);
                ToolStrip strip = control as ToolStrip;
                if (strip != null) ApplyItems(resources, strip.Items, culture);
                ApplyControls(resources, control.Controls, culture);
            }
        }

        private static void ApplyItems(ComponentResourceManager resources, ToolStripItemCollection items, CultureInfo culture)
        {
            foreach (ToolStripItem item in items)
            {
                resources.ApplyResources(item, item.Name, culture);
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null) ApplyItems(resources, dropDown.DropDownItems, culture);
            }
        }
    }
}
