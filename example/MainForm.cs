/*
 * Builds a small Windows Forms window whose Language menu switches its resource-backed texts at
 * runtime by calling SetLanguage.SetLang with a culture name, the form and typeof(MainForm). Each
 * control's Name matters because the resource keys are built from it, such as "statusLabel.Text".
 */
using System;
using System.Windows.Forms;

namespace Garvoria.LanguageLibrary.Example
{
    public class MainForm : Form
    {
        /// <summary>
        /// Public so the tests can read and set these controls directly.
        /// </summary>
        public ToolStripMenuItem serialMenu = new ToolStripMenuItem();
        public ToolStripMenuItem portItem = new ToolStripMenuItem();
        public Label statusLabel = new Label();

        public MainForm()
        {
            MenuStrip menuStrip = new MenuStrip();
            ToolStripMenuItem languageMenu = new ToolStripMenuItem();
            languageMenu.Name = "languageMenu";
            languageMenu.DropDownItems.Add("中文", null, delegate { SetLanguage.SetLang("zh-CN", this, typeof(MainForm)); });
            languageMenu.DropDownItems.Add("English", null, delegate { SetLanguage.SetLang("en", this, typeof(MainForm)); });
            serialMenu.Name = "serialMenu";
            portItem.Name = "portItem";
            // The port found; SetLang leaves this submenu's entries as they are.
            portItem.Text = "COM1";
            serialMenu.DropDownItems.Add(portItem);
            menuStrip.Items.Add(languageMenu);
            menuStrip.Items.Add(serialMenu);
            statusLabel.Name = "statusLabel";
            statusLabel.Dock = DockStyle.Fill;
            Controls.Add(statusLabel);
            Controls.Add(menuStrip);
            // Runs last, once every control is in the tree, so the startup texts come from the
            // zh-CN resources; the tests expect the title "语言示例" right after construction.
            SetLanguage.SetLang("zh-CN", this, typeof(MainForm));
        }

        [STAThread]
        public static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
