/*
 * Formats a text value. The text is left-padded with zeros to Digits characters and then placed at
 * {0} in Format; if Format lacks {0}, Format is appended instead. With Digits 5 and Format
 * "{0}-X", the input "42" gives "00042-X".
 */
using System;
using System.Xml.Serialization;

namespace MIVIVIK.Datenquellen.Model
{
    public class Regel
    {
        [XmlAttribute("Name")]
        public string Name;

        public int Digits;
        public string Format = "{0}";
        public Filter Filter = new Filter();

        public string Formatieren(string text)
        {
            if (text.Length < Digits) text = text.PadLeft(Digits, '0');
            if (Format == "") return text;
            if (!Format.Contains("{0}")) return text + Format;

            return String.Format(Format, text);
        }
    }
}
