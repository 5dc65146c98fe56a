/*
 * Holds ten settable string properties with no logic: seven per-day values, two date strings and a
 * week name.
 */
namespace cysadex
{
public class weekviewheader
     { public string firstday { get; set; }
       public string secondday { get; set; }
       public string thirdday { get; set; }
       public string fourthday { get; set; }
       public string fifthday { get; set; }
       public string sixthday { get; set; }
       public string seventhday { get; set; }
       /// <summary>
       /// dateS and dateE are plain strings, so nothing here parses them or checks their order.
       /// </summary>
       public string dateS { get; set; }
       public string dateE { get; set; }
       public string weekname { get; set; }

    }
 }
