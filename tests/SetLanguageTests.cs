/*
 * Tests SetLang against MainForm's resources: switching in both directions, switching the culture
 * with no form, and rejecting an unknown culture name.
 */
using System.ComponentModel;
using System.Globalization;
using Garvoria.LanguageLibrary.Example;
using Xunit;

namespace Garvoria.LanguageLibrary.Tests
{
    public class SetLanguageTests
    {
        [Fact]
        public void SwitchesFormAndKeepsPortEntries()
        {
            MainForm form = new MainForm();
            // No resource holds this value, so if either switch reset portItem, the later checks
            // would fail.
            form.portItem.Text = "COM7";
            SetLanguage.SetLang("en", form, typeof(MainForm));
            Assert.Equal("Language example", form.Text);
            Assert.Equal("SerialSelect", form.serialMenu.Text);
            Assert.Equal("Ready", form.statusLabel.Text);
            Assert.Equal("COM7", form.portItem.Text);
            SetLanguage.SetLang("zh-CN", form, typeof(MainForm));
            Assert.Equal("语言示例", form.Text);
            Assert.Equal("端口选择", form.serialMenu.Text);
            Assert.Equal("就绪", form.statusLabel.Text);
            Assert.Equal("COM7", form.portItem.Text);
        }

        [Fact]
        public void NullFormSetsCultureForLaterLookups()
        {
            // Created before the switches: GetString without a culture argument reads the current
            // UI culture at each call, so this one manager returns "Ready" and then "就绪".
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            SetLanguage.SetLang("en", null, typeof(MainForm));
            Assert.Equal("Ready", resources.GetString("statusLabel.Text"));
            SetLanguage.SetLang("zh-CN", null, typeof(MainForm));
            Assert.Equal("就绪", resources.GetString("statusLabel.Text"));
        }

        [Fact]
        public void UnknownCultureThrowsAndLeavesForm()
        {
            MainForm form = new MainForm();
            Assert.Throws<CultureNotFoundException>(() => SetLanguage.SetLang("xx-unknown", form, typeof(MainForm)));
            // The constructor's Chinese title is still there, so the form was not changed before
            // the throw.
            Assert.Equal("语言示例", form.Text);
        }
    }
}
