// Stand-in for Java.Text.SimpleDateFormat (Mono.Android): formats a date with a Java pattern, in the device's culture.
using System.Globalization;
using System.Text;

namespace Java.Text
{
    public class SimpleDateFormat : Java.Lang.Object
    {
        readonly string format;

        public SimpleDateFormat(string pattern)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < pattern.Length;)
            {
                char c = pattern[i];
                int n = 1;
                while (i + n < pattern.Length && pattern[i + n] == c) n++;
                switch (c)
                {
                    case 'y': case 'M': case 'd': case 'H': case 'h': case 'm': case 's': sb.Append(c, n); break;
                    case 'E': sb.Append(n >= 4 ? "dddd" : "ddd"); break;
                    case 'a': sb.Append("tt"); break;
                    // Other letters, such as S or z, and quote marks print as literal text here,
                    // unlike Java's SimpleDateFormat.
                    default: for (int k = 0; k < n; k++) sb.Append('\\').Append(c); break;
                }
                i += n;
            }
            format = sb.Length == 1 ? "%" + sb : sb.ToString();
        }

        public string Format(Java.Util.Date date) => date.Value.ToString(format, CultureInfo.CurrentCulture);
    }
}
