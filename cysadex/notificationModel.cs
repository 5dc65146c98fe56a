/*
 * Holds the title of a notification as its only data.
 */
using System;

namespace cysadex
{
    public class notificationModel
    {
        public String title { get; set; }
    }
}
