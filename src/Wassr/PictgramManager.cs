/*
 * Splits text into runs of plain text and icon images, and caches those images by character code.
 * createDrawString walks a string and replaces each character in the code range that isPictWord
 * accepts with an Image from getIcon. getIcon answers from icon_table_ when it can; otherwise it
 * fetches the image through the WassrCore given to the constructor and stores it there. setIcon
 * also writes to that cache, and getSize reports how many entries it holds. The constructor builds
 * a fixed, ordered list of codes once, which is read through defaultPictList and
 * codeOfdDefaultPictList, and the index into it wraps around once in either direction.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using Newtonsoft.Json;

namespace Wassr
{
    public class PictgramManager
    {
        /// <summary>
        /// The WassrCore used only by getIcon, to fetch an image for a code that is missing from
        /// icon_table_.
        /// </summary>
        protected WassrCore core_ref_;
        /// <summary>
        /// Cache from char code (boxed as the key) to Image. Entries are added by getIcon on a miss
        /// and by setIcon and are never removed here, so getSize only grows.
        /// </summary>
        protected Hashtable icon_table_;

        /// <summary>
        /// Fixed, ordered list of codes filled by createDefaultPictList; a code's position in this
        /// list is the index that codeOfdDefaultPictList takes.
        /// </summary>
        protected List<char> default_list_;

        // CTor。 WassrCoreクラスへの参照を渡します。
        public PictgramManager(ref WassrCore core)
        {
            this.core_ref_ = core;
            this.icon_table_ = new Hashtable();
            // This must run in the constructor because defaultPictList and codeOfdDefaultPictList
            // read default_list_, which stays null until this call fills it.
            createDefaultPictList();
        }

        /// <summary>
        /// Tests one UTF-16 code unit against the inclusive range 0xE000 to 0xFF00;
        /// createDrawString uses it to decide which characters become icons.
        /// </summary>
        public bool isPictWord(char code)
        {
            // Both bounds count as pictograph codes: 0xDFFF and 0xFF01 return false, while 0xE000
            // and 0xFF00 return true.
            if (code < 0xE000 || 0xFF00 < code) return false;
            return true;
        }
        // 保持しているアイコン数を返します。
        public int getSize()
        {
            // Counts cached icons only, not the entries of default_list_.
            return icon_table_.Count;
        }

        /// <summary>
        /// Splits str into an ordered list whose items are either string runs of ordinary text or
        /// Image objects for pictograph characters, so a caller can draw them in sequence. Null
        /// input gives null, and an empty string gives an empty list. Each pictograph goes through
        /// getIcon, so the first time a code appears it calls core_ref_.downloadPict.
        /// </summary>
        public List<Object> createDrawString(string str)
        {
            if (str == null) { return null; }
            List<Object> ret = new List<Object>();
            // char_buf is indexed with the same positions that Substring uses on str, so both
            // refer to the same characters.
            char[] char_buf = str.ToCharArray();
            // start_pos marks the first character not yet emitted; the text from it up to the next
            // pictograph becomes one string item.
            int start_pos = 0;

            for (int i = 0; i < str.Length; i++)
            {
                if (isPictWord(char_buf[i]))
                {
                    // Because start_pos never exceeds i, this holds exactly when i equals
                    // start_pos. That means no plain text lies between the previous pictograph (or
                    // the start of the string) and this one, so no empty string is added.
                    if (i - start_pos - 1 < 0)
                    {
                        ret.Add(getIcon(char_buf[i]));
                    }
                    else
                    {
                        ret.Add(str.Substring(start_pos, i - start_pos));  // 直前までの文字列を加える
                        ret.Add(getIcon(char_buf[i]));      // 続いてアイコンを加える
                    }

                    // Moves past the pictograph. Worked example: for "ab" + P + "c" with P in
                    // range, i = 2 adds "ab" and P's icon, start_pos becomes 3, and the tail check
                    // then adds "c", giving ["ab", Image, "c"].
                    start_pos = i + 1;
                }
            }

            // Also covers a string with no pictographs at all, which is added whole as one item.
            // When str ends with a pictograph, start_pos equals str.Length and nothing is added.
            if (start_pos < str.Length)
            {
                // 終わり方が文字列だった場合のみ動く。
                ret.Add(str.Substring(start_pos, str.Length - start_pos));
            }


            // Two adjacent pictographs yield two consecutive Image items with no string between
            // them, so callers cannot assume that strings and images alternate.
            return ret;
        }

                

        // 指定したコードのアイコンを返します。
        // 保持してない場合は新しく取得し、ハッシュテーブルに加えます。
        public Image getIcon(char code)
        {
            // 所持者判定
            if (this.icon_table_.ContainsKey(code))
            {
                // On a cache hit, returns the stored object without contacting core_ref_. The cast
                // holds because getIcon and setIcon only ever store Image values in icon_table_.
                return (Image)this.icon_table_[code];
            }
            else
            {
                // 所持してない場合取得する
                Image buf;
                // On a cache miss, whatever downloadPict returns is stored and returned as it is,
                // so later calls for the same code reuse it instead of fetching again.
                buf = core_ref_.downloadPict(code);
                this.icon_table_.Add(code, buf);
                return buf;
            }
        }
        // 手動でデータの更新をする
        public void setIcon(Image img, char code)
        {
            // Hashtable.Add throws ArgumentException when code is already cached, including after
            // getIcon has fetched it, so this only inserts a code not yet present and never
            // replaces an existing image.
            this.icon_table_.Add(code, img);
        }

        public List<char> defaultPictList()
        {
            // Returns the internal list instance, not a copy, so a caller that adds, removes or
            // reorders entries changes what codeOfdDefaultPictList returns.
            return this.default_list_;
        }
        /// <summary>
        /// Maps an index to a code in default_list_ with a single wrap in each direction. With
        /// Count N, -1 becomes N-1, N becomes 0, and 0 to N-1 are unchanged. An index below -N, or
        /// at least 2N, is still out of range after one adjustment, and the list indexer then
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public char codeOfdDefaultPictList(int index)
        {
            // バリデート
            if (index < 0) index += default_list_.Count;  // マイナスだった場合後ろから取得する
            if (index >= default_list_.Count) index -= default_list_.Count;  // 超えていた場合最初から取得する

            return default_list_[index];
        }
        /// <summary>
        /// Builds default_list_ in a fixed order. That order, not the code values, decides which
        /// code each index returns, so inserting, removing or moving an entry shifts every later
        /// index.
        /// </summary>
        private void createDefaultPictList()
        {
            this.default_list_ = new List<char>();

            // Each entry parses four hex digits with Convert.ToInt32(s, 16) and narrows the int to
            // char; for example, "E000" would parse to 57344. A string that is not valid
            // hexadecimal would make Convert throw FormatException and abort construction.
            this.default_list_.Add((char)Convert.ToInt32("E643", 16));
            this.default_list_.Add((char)Convert.ToInt32("E644", 16));
            this.default_list_.Add((char)Convert.ToInt32("E645", 16));
            this.default_list_.Add((char)Convert.ToInt32("E646", 16));
            this.default_list_.Add((char)Convert.ToInt32("E647", 16));
            this.default_list_.Add((char)Convert.ToInt32("E648", 16));
            this.default_list_.Add((char)Convert.ToInt32("E649", 16));
            this.default_list_.Add((char)Convert.ToInt32("E64A", 16));
            this.default_list_.Add((char)Convert.ToInt32("E64B", 16));
            this.default_list_.Add((char)Convert.ToInt32("E64C", 16));
            this.default_list_.Add((char)Convert.ToInt32("E64D", 16));
            this.default_list_.Add((char)Convert.ToInt32("E64E", 16));
            this.default_list_.Add((char)Convert.ToInt32("E64F", 16));
            this.default_list_.Add((char)Convert.ToInt32("E650", 16));
            this.default_list_.Add((char)Convert.ToInt32("E651", 16));
            this.default_list_.Add((char)Convert.ToInt32("E652", 16));
            this.default_list_.Add((char)Convert.ToInt32("E653", 16));
            this.default_list_.Add((char)Convert.ToInt32("E654", 16));
            this.default_list_.Add((char)Convert.ToInt32("E655", 16));
            // The list is not sorted by code: this entry comes after larger codes, so a code's
            // position cannot be worked out from its value.
            this.default_list_.Add((char)Convert.ToInt32("E63F", 16));
            this.default_list_.Add((char)Convert.ToInt32("E640", 16));
            this.default_list_.Add((char)Convert.ToInt32("E641", 16));
            this.default_list_.Add((char)Convert.ToInt32("E642", 16));
            this.default_list_.Add((char)Convert.ToInt32("E63E", 16));
            this.default_list_.Add((char)Convert.ToInt32("E656", 16));
            this.default_list_.Add((char)Convert.ToInt32("E657", 16));
            this.default_list_.Add((char)Convert.ToInt32("E658", 16));
            this.default_list_.Add((char)Convert.ToInt32("E659", 16));
            this.default_list_.Add((char)Convert.ToInt32("E65A", 16));
            this.default_list_.Add((char)Convert.ToInt32("E65B", 16));
            this.default_list_.Add((char)Convert.ToInt32("E65C", 16));
            this.default_list_.Add((char)Convert.ToInt32("E65D", 16));
            this.default_list_.Add((char)Convert.ToInt32("E65E", 16));
            this.default_list_.Add((char)Convert.ToInt32("E65F", 16));
            this.default_list_.Add((char)Convert.ToInt32("E660", 16));
            this.default_list_.Add((char)Convert.ToInt32("E661", 16));
            this.default_list_.Add((char)Convert.ToInt32("E662", 16));
            this.default_list_.Add((char)Convert.ToInt32("E663", 16));
            this.default_list_.Add((char)Convert.ToInt32("E664", 16));
            this.default_list_.Add((char)Convert.ToInt32("E665", 16));

            // Every code added in this method lies within the range isPictWord accepts, so any of
            // them placed in text is turned into an icon by createDrawString.
            this.default_list_.Add((char)Convert.ToInt32("E666", 16));
            this.default_list_.Add((char)Convert.ToInt32("E667", 16));
            this.default_list_.Add((char)Convert.ToInt32("E668", 16));
            this.default_list_.Add((char)Convert.ToInt32("E669", 16));
            this.default_list_.Add((char)Convert.ToInt32("E66A", 16));
            this.default_list_.Add((char)Convert.ToInt32("E66B", 16));
            this.default_list_.Add((char)Convert.ToInt32("E66C", 16));
            this.default_list_.Add((char)Convert.ToInt32("E66D", 16));

            // The run jumps from E66D to E671 here; the skipped codes are added further down, and
            // list order follows only the sequence of these Add calls.
            this.default_list_.Add((char)Convert.ToInt32("E671", 16));
            this.default_list_.Add((char)Convert.ToInt32("E672", 16));
            this.default_list_.Add((char)Convert.ToInt32("E673", 16));
            this.default_list_.Add((char)Convert.ToInt32("E674", 16));
            this.default_list_.Add((char)Convert.ToInt32("E675", 16));
            this.default_list_.Add((char)Convert.ToInt32("E676", 16));
            this.default_list_.Add((char)Convert.ToInt32("E677", 16));
            this.default_list_.Add((char)Convert.ToInt32("E678", 16));
            this.default_list_.Add((char)Convert.ToInt32("E679", 16));
            this.default_list_.Add((char)Convert.ToInt32("E67A", 16));
            this.default_list_.Add((char)Convert.ToInt32("E67B", 16));
            this.default_list_.Add((char)Convert.ToInt32("E67C", 16));
            this.default_list_.Add((char)Convert.ToInt32("E67D", 16));    


            this.default_list_.Add((char)Convert.ToInt32("E67E", 16));
            this.default_list_.Add((char)Convert.ToInt32("E67F", 16));
            this.default_list_.Add((char)Convert.ToInt32("E680", 16));
            this.default_list_.Add((char)Convert.ToInt32("E681", 16));
            this.default_list_.Add((char)Convert.ToInt32("E682", 16));
            this.default_list_.Add((char)Convert.ToInt32("E683", 16));
            this.default_list_.Add((char)Convert.ToInt32("E684", 16));
            this.default_list_.Add((char)Convert.ToInt32("E685", 16));


            // E66E to E670, skipped above, are placed here, so their indexes come after the E67E
            // to E685 run; the next two entries jump ahead to E69C and E69D.
            this.default_list_.Add((char)Convert.ToInt32("E66E", 16));
            this.default_list_.Add((char)Convert.ToInt32("E66F", 16));
            this.default_list_.Add((char)Convert.ToInt32("E670", 16));
            this.default_list_.Add((char)Convert.ToInt32("E69C", 16));
            this.default_list_.Add((char)Convert.ToInt32("E69D", 16));


            this.default_list_.Add((char)Convert.ToInt32("E686", 16));
            this.default_list_.Add((char)Convert.ToInt32("E687", 16));
            this.default_list_.Add((char)Convert.ToInt32("E688", 16));
            this.default_list_.Add((char)Convert.ToInt32("E689", 16));
            this.default_list_.Add((char)Convert.ToInt32("E68A", 16));
            this.default_list_.Add((char)Convert.ToInt32("E68B", 16));
            this.default_list_.Add((char)Convert.ToInt32("E68C", 16));
            this.default_list_.Add((char)Convert.ToInt32("E68D", 16));
            this.default_list_.Add((char)Convert.ToInt32("E68E", 16));
            this.default_list_.Add((char)Convert.ToInt32("E68F", 16));
            this.default_list_.Add((char)Convert.ToInt32("E690", 16));
            this.default_list_.Add((char)Convert.ToInt32("E691", 16));
            this.default_list_.Add((char)Convert.ToInt32("E692", 16));
            this.default_list_.Add((char)Convert.ToInt32("E693", 16));
            this.default_list_.Add((char)Convert.ToInt32("E694", 16));
            this.default_list_.Add((char)Convert.ToInt32("E695", 16));

            this.default_list_.Add((char)Convert.ToInt32("E696", 16));
            this.default_list_.Add((char)Convert.ToInt32("E697", 16));
            this.default_list_.Add((char)Convert.ToInt32("E698", 16));
            this.default_list_.Add((char)Convert.ToInt32("E699", 16));
            this.default_list_.Add((char)Convert.ToInt32("E69A", 16));
            this.default_list_.Add((char)Convert.ToInt32("E69B", 16));

            // E69E to E6A1 are not added yet; the E6D8 and E6A2 groups come first, so indexes
            // again do not follow code order.
            this.default_list_.Add((char)Convert.ToInt32("E6D8", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6D9", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6DA", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6DB", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6DC", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6DD", 16));

            this.default_list_.Add((char)Convert.ToInt32("E6A2", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6A3", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6A4", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6A5", 16));

            this.default_list_.Add((char)Convert.ToInt32("E6CE", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6CF", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6D0", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6D1", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6D2", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6D3", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6D4", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6D5", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6D6", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6D7", 16));

            this.default_list_.Add((char)Convert.ToInt32("E69E", 16));
            this.default_list_.Add((char)Convert.ToInt32("E69F", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6A0", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6A1", 16));

            this.default_list_.Add((char)Convert.ToInt32("E6DE", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6DF", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6E0", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6E1", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6E2", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6E3", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6E4", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6E5", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6E6", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6E7", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6E8", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6E9", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6EA", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6EB", 16));
            // E70B sits here, between E6EB and E6EC, rather than after E70A further down.
            this.default_list_.Add((char)Convert.ToInt32("E70B", 16));

            this.default_list_.Add((char)Convert.ToInt32("E6EC", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6ED", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6EE", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6EF", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6F0", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6F1", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6F2", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6F3", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6F4", 16));

            this.default_list_.Add((char)Convert.ToInt32("E6FA", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6FB", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6FC", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6FD", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6FE", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6FF", 16));
            this.default_list_.Add((char)Convert.ToInt32("E700", 16));
            this.default_list_.Add((char)Convert.ToInt32("E701", 16));
            this.default_list_.Add((char)Convert.ToInt32("E702", 16));
            this.default_list_.Add((char)Convert.ToInt32("E703", 16));
            this.default_list_.Add((char)Convert.ToInt32("E704", 16));
            this.default_list_.Add((char)Convert.ToInt32("E705", 16));
            this.default_list_.Add((char)Convert.ToInt32("E706", 16));
            this.default_list_.Add((char)Convert.ToInt32("E707", 16));
            this.default_list_.Add((char)Convert.ToInt32("E708", 16));
            this.default_list_.Add((char)Convert.ToInt32("E709", 16));
            this.default_list_.Add((char)Convert.ToInt32("E70A", 16));

            this.default_list_.Add((char)Convert.ToInt32("E6AC", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6AD", 16));

            this.default_list_.Add((char)Convert.ToInt32("E6F5", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6F6", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6F7", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6F8", 16));
            this.default_list_.Add((char)Convert.ToInt32("E6F9", 16));

            this.default_list_.Add((char)Convert.ToInt32("E723", 16));
            this.default_list_.Add((char)Convert.ToInt32("E724", 16));
            this.default_list_.Add((char)Convert.ToInt32("E725", 16));
            this.default_list_.Add((char)Convert.ToInt32("E726", 16));
            this.default_list_.Add((char)Convert.ToInt32("E727", 16));
            this.default_list_.Add((char)Convert.ToInt32("E728", 16));
            this.default_list_.Add((char)Convert.ToInt32("E729", 16));
            this.default_list_.Add((char)Convert.ToInt32("E72A", 16));
            this.default_list_.Add((char)Convert.ToInt32("E72B", 16));
            this.default_list_.Add((char)Convert.ToInt32("E72C", 16));
            this.default_list_.Add((char)Convert.ToInt32("E72D", 16));
            this.default_list_.Add((char)Convert.ToInt32("E72E", 16));
            this.default_list_.Add((char)Convert.ToInt32("E72F", 16));
            this.default_list_.Add((char)Convert.ToInt32("E730", 16));
            this.default_list_.Add((char)Convert.ToInt32("E731", 16));
            this.default_list_.Add((char)Convert.ToInt32("E732", 16));
            this.default_list_.Add((char)Convert.ToInt32("E733", 16));

            this.default_list_.Add((char)Convert.ToInt32("E71C", 16));
            this.default_list_.Add((char)Convert.ToInt32("E71D", 16));
            this.default_list_.Add((char)Convert.ToInt32("E71E", 16));
            this.default_list_.Add((char)Convert.ToInt32("E71F", 16));
            this.default_list_.Add((char)Convert.ToInt32("E720", 16));
            this.default_list_.Add((char)Convert.ToInt32("E721", 16));
            this.default_list_.Add((char)Convert.ToInt32("E722", 16));
            this.default_list_.Add((char)Convert.ToInt32("E749", 16));
            this.default_list_.Add((char)Convert.ToInt32("E74A", 16));
            this.default_list_.Add((char)Convert.ToInt32("E74B", 16));

            // This run repeats E723 to E733 from above, and E749 to E74B and E742 also appear
            // twice below, so one code can be returned for more than one index; a search from code
            // back to index finds its first position.
            this.default_list_.Add((char)Convert.ToInt32("E723", 16));
            this.default_list_.Add((char)Convert.ToInt32("E724", 16));
            this.default_list_.Add((char)Convert.ToInt32("E725", 16));
            this.default_list_.Add((char)Convert.ToInt32("E726", 16));
            this.default_list_.Add((char)Convert.ToInt32("E727", 16));
            this.default_list_.Add((char)Convert.ToInt32("E728", 16));
            this.default_list_.Add((char)Convert.ToInt32("E729", 16));
            this.default_list_.Add((char)Convert.ToInt32("E72A", 16));
            this.default_list_.Add((char)Convert.ToInt32("E72B", 16));
            this.default_list_.Add((char)Convert.ToInt32("E72C", 16));
            this.default_list_.Add((char)Convert.ToInt32("E72D", 16));
            this.default_list_.Add((char)Convert.ToInt32("E72E", 16));
            this.default_list_.Add((char)Convert.ToInt32("E72F", 16));
            this.default_list_.Add((char)Convert.ToInt32("E730", 16));
            this.default_list_.Add((char)Convert.ToInt32("E731", 16));
            this.default_list_.Add((char)Convert.ToInt32("E732", 16));
            this.default_list_.Add((char)Convert.ToInt32("E733", 16));
            this.default_list_.Add((char)Convert.ToInt32("E734", 16));
            this.default_list_.Add((char)Convert.ToInt32("E735", 16));
            this.default_list_.Add((char)Convert.ToInt32("E736", 16));
            this.default_list_.Add((char)Convert.ToInt32("E737", 16));
            this.default_list_.Add((char)Convert.ToInt32("E738", 16));
            this.default_list_.Add((char)Convert.ToInt32("E739", 16));
            this.default_list_.Add((char)Convert.ToInt32("E73A", 16));
            this.default_list_.Add((char)Convert.ToInt32("E73B", 16));
            this.default_list_.Add((char)Convert.ToInt32("E73C", 16));
            this.default_list_.Add((char)Convert.ToInt32("E73D", 16));
            this.default_list_.Add((char)Convert.ToInt32("E73E", 16));
            this.default_list_.Add((char)Convert.ToInt32("E73F", 16));
            this.default_list_.Add((char)Convert.ToInt32("E740", 16));
            this.default_list_.Add((char)Convert.ToInt32("E741", 16));
            this.default_list_.Add((char)Convert.ToInt32("E742", 16));
            this.default_list_.Add((char)Convert.ToInt32("E742", 16));
            this.default_list_.Add((char)Convert.ToInt32("E743", 16));
            this.default_list_.Add((char)Convert.ToInt32("E744", 16));
            this.default_list_.Add((char)Convert.ToInt32("E745", 16));
            this.default_list_.Add((char)Convert.ToInt32("E746", 16));
            this.default_list_.Add((char)Convert.ToInt32("E747", 16));
            this.default_list_.Add((char)Convert.ToInt32("E748", 16));
            this.default_list_.Add((char)Convert.ToInt32("E749", 16));
            this.default_list_.Add((char)Convert.ToInt32("E74A", 16));
            this.default_list_.Add((char)Convert.ToInt32("E74B", 16));
            this.default_list_.Add((char)Convert.ToInt32("E74C", 16));
            this.default_list_.Add((char)Convert.ToInt32("E74D", 16));
            this.default_list_.Add((char)Convert.ToInt32("E74E", 16));
            this.default_list_.Add((char)Convert.ToInt32("E74F", 16));
            this.default_list_.Add((char)Convert.ToInt32("E750", 16));
            this.default_list_.Add((char)Convert.ToInt32("E751", 16));
            this.default_list_.Add((char)Convert.ToInt32("E752", 16));
            this.default_list_.Add((char)Convert.ToInt32("E753", 16));
            this.default_list_.Add((char)Convert.ToInt32("E754", 16));
            this.default_list_.Add((char)Convert.ToInt32("E755", 16));
            this.default_list_.Add((char)Convert.ToInt32("E756", 16));
            // This is the last entry: passing -1 to codeOfdDefaultPictList returns this code, and
            // an index equal to Count wraps to the first entry added above.
            this.default_list_.Add((char)Convert.ToInt32("E757", 16));
        }
    }
}
