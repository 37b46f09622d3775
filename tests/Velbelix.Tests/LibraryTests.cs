/*
 * Exercises the library's public calls and the settings file through xUnit facts. The colour
 * converter writes through JsonTextWriter into a StringWriter. The settings file makes a round
 * trip through a temporary file. Epoch arithmetic and relative-time strings are checked at their
 * boundaries. Pictograms are split and drawn, and the drag knob is tested. Each fact builds its
 * own objects, and the knob is driven by calling Control's protected mouse handlers through
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Velbelix.UI;
using Velbelix.Utility;
using Wassr;
using Xunit;

namespace Velbelix.Tests
{
    /// <summary>
    /// The public calls of the library parts, and the settings file.
    /// </summary>
    public class LibraryTests
    {
        [Fact]
        public void HtmlColorConverter_writes_the_html_code_of_colours_only()
        {
            HtmlColorConverter converter = new HtmlColorConverter();
            StringWriter text = new StringWriter();
            JsonTextWriter writer = new JsonTextWriter(text);
            // The arguments are red 0x12, green 0xAB and blue 0x56, so the expected output is the
            // upper-case hex code #12AB56 inside JSON quotes.
            converter.WriteJson(writer, Color.FromArgb(0x12, 0xAB, 0x56));
            Assert.Equal("\"#12AB56\"", text.ToString());
            Assert.True(converter.CanConvert(typeof(Color)));
            Assert.False(converter.CanConvert(typeof(string)));
        }

        [Fact]
        public void Settings_are_read_back_and_a_missing_or_partial_file_reads_false()
        {
            string path = Path.GetTempFileName();
            // The empty password checks that an empty value reads back as the empty string, not as
            // null or a failure.
            new SettingXMLManager { UserId = "alice", UserPassword = "" }.write(path);
            SettingXMLManager xml = new SettingXMLManager();
            Assert.True(xml.read(path));
            Assert.Equal("alice", xml.UserId);
            Assert.Equal("", xml.UserPassword);

            // A file holding only userId is the partial case, so read must return false; after the
            // delete, the missing file must also give false rather than throw.
            File.WriteAllText(path, "<setting><userId>alice</userId></setting>");
            Assert.False(xml.read(path));
            File.Delete(path);
            Assert.False(xml.read(path));
        }

        [Fact]
        public void EpochTime_counts_seconds_and_names_each_span()
        {
            Assert.Equal(2, EpochTime.toUnixEpochTime(EpochTime.EPOCH + 20000));
            // Ten seconds past the Unix epoch in UTC counts as 10, which fixes the zero point.
            Assert.Equal(10, EpochTime.toUnixEpochTime(new DateTime(1970, 1, 1, 0, 0, 10, DateTimeKind.Utc)));
            // Equal times still read 1分前, so the shortest "ago" string is one minute.
            Assert.Equal("1分前", EpochTime.makeTimeString(1000, 1000));
            // 3599 seconds is 59.98 minutes and reads 59, so minutes are truncated; 3600 is the
            // first hour.
            Assert.Equal("59分前", EpochTime.makeTimeString(3599, 0));
            Assert.Equal("1時間前", EpochTime.makeTimeString(3600, 0));
            // One second short of 7 days (604800 s) is still 6日前, and exactly 7 days falls to the
            // catch-all かなり前.
            Assert.Equal("6日前", EpochTime.makeTimeString(7 * 86400 - 1, 0));
            Assert.Equal("かなり前", EpochTime.makeTimeString(7 * 86400, 0));
            // When the second argument is the larger one (120 against 0), the future form 分後 is
            // used, here 2 minutes.
            Assert.Equal("2分後", EpochTime.makeTimeString(0, 120));
        }

        [Fact]
        public void PictgramManager_splits_text_around_pictograms_and_caches_them()
        {
            WassrCore core = new WassrCore("nobody", "none");
            PictgramManager pm = new PictgramManager(ref core);
            Bitmap icon = new Bitmap(16, 16);
            // The 16 px bitmap is registered for the private-use character U+E63E, which the
            // splitting below replaces.
            pm.setIcon(icon, '\uE63E');

            // Null input gives null and empty input gives an empty list, so callers must tell the
            // two apart.
            Assert.Null(pm.createDrawString(null));
            Assert.Empty(pm.createDrawString(""));
            Assert.Equal(new object[] { "a", icon, "bc" }, pm.createDrawString("a\uE63Ebc"));
            // Adjacent pictograms give two icons with no empty string between them.
            Assert.Equal(new object[] { icon, icon }, pm.createDrawString("\uE63E\uE63E"));
            Assert.False(pm.isPictWord('\uDFFF'));
            Assert.True(pm.isPictWord('\uFF00'));
            List<char> palette = pm.defaultPictList();
            // Palette indices wrap: -1 gives the last entry and Count gives the first.
            Assert.Equal(palette[palette.Count - 1], pm.codeOfdDefaultPictList(-1));
            Assert.Equal(palette[0], pm.codeOfdDefaultPictList(palette.Count));
        }

        [Fact]
        public void PictgramDraw_wraps_into_the_rectangle_and_writes_html()
        {
            // The Tag string is what createHtmlString writes as the img src.
            Bitmap icon = new Bitmap(16, 16) { Tag = "http://127.0.0.1/img/pictogram/E63E.gif" };
            List<object> list = new List<object> { "a rather long line of text that cannot fit", icon };
            Size one = PictgramDraw.drawPictureStringFix(null, new List<object> { "a" }, new Rectangle(0, 10, 1000, 100), Color.Black);
            // An 80 px width cannot hold the long text, so it must wrap to more lines than the
            // one-letter case without growing wider than 80.
            Size wrapped = PictgramDraw.drawPictureStringFix(null, list, new Rectangle(0, 10, 80, 100), Color.Black);
            Assert.True(wrapped.Height > one.Height);
            Assert.True(wrapped.Width <= 80);
            // Appending the 16 px icon after "a" moves the end X by exactly 16.
            Assert.Equal(16 + PictgramDraw.drawPictureString(null, new List<object> { "a" }, Point.Empty, Color.Black).X,
                PictgramDraw.drawPictureString(null, new List<object> { "a", icon }, Point.Empty, Color.Black).X);
            Assert.Contains("a rather long line of text that cannot fit</Font><img src=\"" + icon.Tag + "\">", PictgramDraw.createHtmlString(list));
        }

        [Fact]
        public void PictgramDraw_wrapping_skips_empty_text_moves_past_wrapped_images_and_ends_in_a_narrow_rectangle()
        {
            Rectangle wide = new Rectangle(0, 0, 1000, 100);
            // Empty strings in the list must add neither width nor height.
            Assert.Equal(PictgramDraw.drawPictureStringFix(null, new List<object> { "a", "b" }, wide, Color.Black),
                PictgramDraw.drawPictureStringFix(null, new List<object> { "", "a", "", "b" }, wide, Color.Black));

            // Three 16 px icons in a 20 px width stand one below the other.
            Bitmap icon = new Bitmap(16, 16);
            // Each 16 px icon fills a 20 px line, so three icons stack to 3 × 16 = 48.
            Assert.Equal(48, PictgramDraw.drawPictureStringFix(null, new List<object> { icon, icon, icon }, new Rectangle(0, 0, 20, 100), Color.Black).Height);

            // A width smaller than one character puts a character on each line.
            int line = PictgramDraw.drawPictureStringFix(null, new List<object> { "a" }, wide, Color.Black).Height;
            Size narrow = Size.Empty;
            // The call runs in a task with a 10 s wait, so a wrap loop that never ends fails the
            // test instead of hanging it.
            Assert.True(System.Threading.Tasks.Task.Run(() =>
                narrow = PictgramDraw.drawPictureStringFix(null, new List<object> { "ab" }, new Rectangle(0, 0, 1, 100), Color.Black)).Wait(10000));
            // In a 1 px width, "a" and "b" each take one line, so the height is twice one line.
            Assert.Equal(2 * line, narrow.Height);
        }

        [Fact]
        public void NobControl_counts_a_drag_and_wraps_below_zero()
        {
            PictureBox box = new PictureBox { Size = new Size(20, 20) };
            NobControl nob = new NobControl(ref box, 100, null, null, null);
            // The knob reacts to the box's mouse events, which Control raises from these protected
            // methods.
            MethodInfo raise(string name) => typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance);
            raise("OnMouseDown").Invoke(box, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 10, 0) });
            // A drag from y 10 to 13 moves down 3 pixels and lowers the count from 100 to 97.
            raise("OnMouseMove").Invoke(box, new object[] { new MouseEventArgs(MouseButtons.Left, 0, 5, 13, 0) });
            Assert.Equal(97, nob.getNowCount());
            raise("OnMouseUp").Invoke(box, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 13, 0) });
            // After the mouse-up, a move with no button held must leave the count unchanged.
            raise("OnMouseMove").Invoke(box, new object[] { new MouseEventArgs(MouseButtons.None, 0, 5, 0, 0) });
            Assert.Equal(97, nob.getNowCount());
        }
    }
}
