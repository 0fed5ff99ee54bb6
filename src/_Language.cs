/// <summary>
/// The languages the game can be set to: their ids (Global.setting.language holds one), the names
/// they are saved under in PlayerPrefs, the font type of a label pair (bitmap, dynamic, or by the
/// setting), and the text tables that _Language.Set fills for the chosen language.
/// </summary>
public class _Language
{
    /// <summary>
    /// One Language object per supported language; Init__Array gives each its id, data_Name and
    /// name.
    /// </summary>
    public static Type type = new Type();
    public class Type
    {
        public Language arabic = new Language(), chinese_Simplified = new Language(), chinese_Traditional = new Language(), chinese_Traditional__Hong_Kong = new Language(), czech = new Language(), danish = new Language(), dutch = new Language(), english = new Language(), finnish = new Language(), french = new Language(), german = new Language(), greek = new Language(), hebrew = new Language(), hindi = new Language(), indonesian = new Language(), italian = new Language(), japanese__Kanji = new Language(), japanese__Hiragana = new Language(), korean = new Language(), malaysian = new Language(), norwegian = new Language(), polish = new Language(), portuguese__Brazil = new Language(), portuguese__Portugal = new Language(), russian = new Language(), spanish__Latin_America = new Language(), spanish__Spain = new Language(), swedish = new Language(), thai = new Language(), turkish = new Language(), ukranian = new Language(), vietnamese = new Language();
    }
    /// <summary>
    /// One selectable language: its id, the name it is saved under and the name its button shows.
    /// </summary>
    public class Language
    {
        /// <summary>
        /// Given by Init__Array from one counter in the order of the languages list, so it matches
        /// the language's position in that list.
        /// </summary>
        public int id;
        /// <summary>
        /// The value saved in PlayerPrefs under Global._data_Name.setting.language.
        /// </summary>
        public string data_Name;
        /// <summary>
        /// The language's own name for itself, shown on its button in the language menu.
        /// </summary>
        public string name;
    }

    /// <summary>
    /// bitmap and dynamic are the indexes of a label pair (MyBehaviour.bitmap, MyBehaviour.dynamic);
    /// setting picks bitmap for English and dynamic for the others; it is -1, the default Type of
    /// Language_Set and its kin, so a caller that names no font type gets the setting's.
    /// </summary>
    public static Font_Type font_Type = new Font_Type();
    public class Font_Type
    {
        public int bitmap = MyBehaviour.bitmap, dynamic = MyBehaviour.dynamic, setting = -1;
    }

    /// <summary>
    /// texts[text.type.X][text.id.Y] is text Y of table X in the current language.
    /// </summary>
    public static string[][] texts;
    /// <summary>
    /// The index numbers for texts: type picks a table and id picks an entry within it.
    /// </summary>
    public static Text text = new Text();
    public class Text
    {
        /// <summary>
        /// Each table index is assigned in Init__Array, with number ordered after them; Set sizes
        /// texts as number + 1.
        /// </summary>
        public _Type type = new _Type();
        public class _Type
        {
            public _Menu _menu = new _Menu();
            public class _Menu
            {
                public _Setting _setting = new _Setting();
                public class _Setting
                {
                    public int language;
                }
            }
            /// <summary>
            /// Ordered after every table, so it sets the size of texts.
            /// </summary>
            public int number;
        }
        public Id id = new Id();
        public class Id
        {
            public Menu menu = new Menu();
            public class Menu
            {
                public _Setting _setting = new _Setting();
                public class _Setting
                {
                    public _Language_ _language = new _Language_();
                    public class _Language_
                    {
                        /// <summary>
                        /// Indexes into the language menu's table, assigned in the order listed in
                        /// Init__Array; some field names differ from those in Type, such as
                        /// japanese_Kanji against japanese__Kanji.
                        /// </summary>
                        public int arabic, chinese_Simplified, chinese_Traditional, chinese_Traditional__Hong_Kong, czech, danish, dutch, english, finnish, french, german, greek, hebrew, hindi, indonesian, italian, japanese_Kanji, japanese_Hiragana, korean, malaysian, norwegian, polish, portuguese_Brazil, portuguese_Portugal, russian, spanish_Latin_America, spanish_Spain, swedish, thai, turkish, ukranian, vietnamese;
                        /// <summary>
                        /// Ordered after every language entry; Set sizes the names table as number
                        /// + 1.
                        /// </summary>
                        public int number;
                    }
                }
            }
        }
    }

    /// <summary>
    /// All languages in Init__Array's order; both name lookups scan it from the start and stop at
    /// the first match.
    /// </summary>
    static Language[] languages;

    /// <summary>
    /// A static constructor runs before any static member of _Language is first used, and after the
    /// static field initializers, so type and text already exist here and all ids and names are
    /// ready before Set or a lookup.
    /// </summary>
    static _Language()
    {
        Init__Array();
    }

    static void Init__Array()
    {
        // The order of this list fixes the ids; a new language also needs a field in Type, a
        // data_Name and name below, a field in text.id's language list with its Order call, and a
        // line in Set.
        languages = new Language[]
        {
            type.arabic,
            type.chinese_Simplified,
            type.chinese_Traditional,
            type.chinese_Traditional__Hong_Kong,
            type.czech,
            type.danish,
            type.dutch,
            type.english,
            type.finnish,
            type.french,
            type.german,
            type.greek,
            type.hebrew,
            type.hindi,
            type.indonesian,
            type.italian,
            type.japanese__Kanji,
            type.japanese__Hiragana,
            type.korean,
            type.malaysian,
            type.norwegian,
            type.polish,
            type.portuguese__Brazil,
            type.portuguese__Portugal,
            type.russian,
            type.spanish__Latin_America,
            type.spanish__Spain,
            type.swedish,
            type.thai,
            type.turkish,
            type.ukranian,
            type.vietnamese,
        };
        // One counter for all languages, starting at -1, passed to Order for each entry in list
        // order.
        int n = -1;
        for (int i = 0; i < languages.Length; i++)
        {
            MyBehaviour.Order(ref n, ref languages[i].id);
        }

        // data_Name is what the setting is saved under, so renaming one means a saved value no
        // longer matches and Data_Name__To__Id falls back to English.
        type.arabic.data_Name = "Arabic"; type.arabic.name = "العربية";
        type.chinese_Simplified.data_Name = "Chinese_Simplified"; type.chinese_Simplified.name = "简体中文";
        type.chinese_Traditional.data_Name = "Chinese_Traditional"; type.chinese_Traditional.name = "繁體中文";
        type.chinese_Traditional__Hong_Kong.data_Name = "Chinese_Traditional_Hong_Kong"; type.chinese_Traditional__Hong_Kong.name = "繁體中文（香港）";
        type.czech.data_Name = "Czech"; type.czech.name = "Čeština";
        type.danish.data_Name = "Danish"; type.danish.name = "Dansk";
        type.dutch.data_Name = "Dutch"; type.dutch.name = "Nederlands";
        type.english.data_Name = "English"; type.english.name = "English";
        type.finnish.data_Name = "Finnish"; type.finnish.name = "Suomi";
        type.french.data_Name = "French"; type.french.name = "Français";
        type.german.data_Name = "German"; type.german.name = "Deutsch";
        type.greek.data_Name = "Greek"; type.greek.name = "Ελληνικά";
        type.hebrew.data_Name = "Hebrew"; type.hebrew.name = "עברית";
        type.hindi.data_Name = "Hindi"; type.hindi.name = "हिन्दी";
        type.indonesian.data_Name = "Indonesian"; type.indonesian.name = "Bahasa Indonesia";
        type.italian.data_Name = "Italian"; type.italian.name = "Italiano";
        type.japanese__Kanji.data_Name = "Japanese_Kanji"; type.japanese__Kanji.name = "日本語";
        type.japanese__Hiragana.data_Name = "Japanese_Hiragana"; type.japanese__Hiragana.name = "にほんご";
        type.korean.data_Name = "Korean"; type.korean.name = "한국어";
        type.malaysian.data_Name = "Malaysian"; type.malaysian.name = "Bahasa Melayu";
        type.norwegian.data_Name = "Norwegian"; type.norwegian.name = "Norsk";
        type.polish.data_Name = "Polish"; type.polish.name = "Polski";
        type.portuguese__Brazil.data_Name = "Portuguese_Brazil"; type.portuguese__Brazil.name = "Português (Brasil)";
        type.portuguese__Portugal.data_Name = "Portuguese_Portugal"; type.portuguese__Portugal.name = "Português (Portugal)";
        type.russian.data_Name = "Russian"; type.russian.name = "Русский";
        type.spanish__Latin_America.data_Name = "Spanish_Latin_America"; type.spanish__Latin_America.name = "Español (Latinoamérica)";
        type.spanish__Spain.data_Name = "Spanish_Spain"; type.spanish__Spain.name = "Español (España)";
        type.swedish.data_Name = "Swedish"; type.swedish.name = "Svenska";
        type.thai.data_Name = "Thai"; type.thai.name = "ไทย";
        type.turkish.data_Name = "Turkish"; type.turkish.name = "Türkçe";
        type.ukranian.data_Name = "Ukranian"; type.ukranian.name = "Українська";
        type.vietnamese.data_Name = "Vietnamese"; type.vietnamese.name = "Tiếng Việt";

        // The counter starts again at -1 for the table indexes, with number ordered last.
        n = -1;
        MyBehaviour.Order(ref n, ref text.type._menu._setting.language);
        MyBehaviour.Order(ref n, ref text.type.number);

        // The counter starts again at -1 for the entries of the language menu's table, with number
        // ordered last.
        n = -1;
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.arabic);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.chinese_Simplified);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.chinese_Traditional);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.chinese_Traditional__Hong_Kong);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.czech);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.danish);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.dutch);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.english);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.finnish);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.french);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.german);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.greek);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.hebrew);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.hindi);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.indonesian);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.italian);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.japanese_Kanji);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.japanese_Hiragana);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.korean);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.malaysian);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.norwegian);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.polish);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.portuguese_Brazil);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.portuguese_Portugal);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.russian);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.spanish_Latin_America);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.spanish_Spain);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.swedish);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.thai);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.turkish);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.ukranian);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.vietnamese);
        MyBehaviour.Order(ref n, ref text.id.menu._setting._language.number);
    }

    /// <summary>
    /// Applies a language: the layout runs right to left for Arabic and Hebrew, and the text tables
    /// are filled. The language menu names each language in its own tongue, whatever the setting.
    /// </summary>
    public static void Set(int Id)
    {
        // Arabic and Hebrew lay the layout out to the left; every other language lays it out to
        // the right, which Init methods multiply into their X positions.
        if (Id == type.arabic.id || Id == type.hebrew.id)
        {
            Global.layout.direction = MyBehaviour.left;
        }
        else
        {
            Global.layout.direction = MyBehaviour.right;
        }

        // A new array on each call, so tables filled for an earlier language are dropped; slots
        // not filled here stay null.
        texts = new string[text.type.number + 1][];

        // Sized by the entry count, each language name stored at its own entry index.
        string[] names = new string[text.id.menu._setting._language.number + 1];
        names[text.id.menu._setting._language.arabic] = type.arabic.name;
        names[text.id.menu._setting._language.chinese_Simplified] = type.chinese_Simplified.name;
        names[text.id.menu._setting._language.chinese_Traditional] = type.chinese_Traditional.name;
        names[text.id.menu._setting._language.chinese_Traditional__Hong_Kong] = type.chinese_Traditional__Hong_Kong.name;
        names[text.id.menu._setting._language.czech] = type.czech.name;
        names[text.id.menu._setting._language.danish] = type.danish.name;
        names[text.id.menu._setting._language.dutch] = type.dutch.name;
        names[text.id.menu._setting._language.english] = type.english.name;
        names[text.id.menu._setting._language.finnish] = type.finnish.name;
        names[text.id.menu._setting._language.french] = type.french.name;
        names[text.id.menu._setting._language.german] = type.german.name;
        names[text.id.menu._setting._language.greek] = type.greek.name;
        names[text.id.menu._setting._language.hebrew] = type.hebrew.name;
        names[text.id.menu._setting._language.hindi] = type.hindi.name;
        names[text.id.menu._setting._language.indonesian] = type.indonesian.name;
        names[text.id.menu._setting._language.italian] = type.italian.name;
        names[text.id.menu._setting._language.japanese_Kanji] = type.japanese__Kanji.name;
        names[text.id.menu._setting._language.japanese_Hiragana] = type.japanese__Hiragana.name;
        names[text.id.menu._setting._language.korean] = type.korean.name;
        names[text.id.menu._setting._language.malaysian] = type.malaysian.name;
        names[text.id.menu._setting._language.norwegian] = type.norwegian.name;
        names[text.id.menu._setting._language.polish] = type.polish.name;
        names[text.id.menu._setting._language.portuguese_Brazil] = type.portuguese__Brazil.name;
        names[text.id.menu._setting._language.portuguese_Portugal] = type.portuguese__Portugal.name;
        names[text.id.menu._setting._language.russian] = type.russian.name;
        names[text.id.menu._setting._language.spanish_Latin_America] = type.spanish__Latin_America.name;
        names[text.id.menu._setting._language.spanish_Spain] = type.spanish__Spain.name;
        names[text.id.menu._setting._language.swedish] = type.swedish.name;
        names[text.id.menu._setting._language.thai] = type.thai.name;
        names[text.id.menu._setting._language.turkish] = type.turkish.name;
        names[text.id.menu._setting._language.ukranian] = type.ukranian.name;
        names[text.id.menu._setting._language.vietnamese] = type.vietnamese.name;
        // Only the language menu's table is filled here.
        texts[text.type._menu._setting.language] = names;
    }

    public static string Id__To__Data_Name(int Id)
    {
        // Linear scan of the languages list; an id no language has gives English's data_Name.
        for (int i = 0; i < languages.Length; i++)
        {
            if (languages[i].id == Id) return languages[i].data_Name;
        }
        return type.english.data_Name;
    }

    /// <summary>
    /// An unknown or empty name gives English.
    /// </summary>
    public static int Data_Name__To__Id(string Data_Name)
    {
        for (int i = 0; i < languages.Length; i++)
        {
            // Matches the exact saved string, case and all, against each data_Name in list order.
            if (languages[i].data_Name == Data_Name) return languages[i].id;
        }
        return type.english.id;
    }
}
