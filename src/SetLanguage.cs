/*
 * Switches the current thread's UI culture and re-applies a form's localized resources to it.
 * SetLang sets the culture, applies the form's own resources, then AppLang walks the control tree
 * depth-first, applying each child control's resources by its Name. Menu strips branch into a
 * second overload that walks menu items and their drop-downs.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace Garvoria.LanguageLibrary
{
    public class SetLanguage
    {
        public static void SetLang(string lang, Form form, Type frmtype)
        {
            // Set before ApplyResources so that resource lookups resolve against the new culture.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
            if (form != null)
            {
                ComponentResourceManager resources = new ComponentResourceManager(frmtype);
                // The "$this" key holds resources for the form itself rather than a child control.
                resources.ApplyResources(form, "$this");
                AppLang(form, resources);
            }
        }

        private static void AppLang(Control control, ComponentResourceManager resources)
        {
            if (control is MenuStrip)
            {
                resources.ApplyResources(control, control.Name);
                MenuStrip strip = (MenuStrip)control;
                if (strip.Items.Count > 0)
                {
                    foreach (ToolStripItem item in strip.Items)
                    {
                        // Items that are not ToolStripMenuItem, such as separators, arrive as null
                        // and are skipped by the overload.
                        AppLang(item as ToolStripMenuItem, resources);
                    }
                }
            }
            foreach (Control childControl in control.Controls)
            {
                resources.ApplyResources(childControl, childControl.Name);
                AppLang(childControl, resources);
            }
        }

        private static void AppLang(ToolStripMenuItem item, ComponentResourceManager resources)
        {
            if (item != null)
            {
                resources.ApplyResources(item, item.Name);
                if (item.DropDownItems.Count > 0)
                {
                    // Text is checked after resources are applied, so items showing any of these
                    // four fixed captions leave their drop-down children unlocalized.
                    if ((item.Text == "端口选择") || (item.Text == "SerialSelect") || (item.Text == "信道数") || (item.Text == "Channel number"))
                    {
                        return;
                    }
                    try
                    {
                        foreach (ToolStripItem childItem in item.DropDownItems)
                        {
                            AppLang(childItem as ToolStripMenuItem, resources);
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
}
