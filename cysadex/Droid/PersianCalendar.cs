using System;

namespace cysadex.Droid
{
    /// <summary>
    /// Converts between Gregorian, Julian and Iranian dates through a Julian Day Number (JDN).
    /// Every setter and day step recomputes all three dates from JDN.
    /// </summary>
    public class PersianCalendar
    {
        private int irYear,irMonth,irDay,
            gYear,gMonth,gDay,
            juYear,juMonth,juDay,
            leap,
            JDN, march;
        public PersianCalendar()
        {
            Java.Util.Calendar now = new Java.Util.GregorianCalendar();
            setGregorianDate(now.Get(Java.Util.CalendarField.Year),
                    now.Get(Java.Util.CalendarField.Month)+1,
                    now.Get(Java.Util.CalendarField.Date));
        }

        public PersianCalendar(int year, int month, int day)
        {
            this.setGregorianDate(year, month, day);

        }




        /**
         * Return Iranian year
         * @return Iranian year
         */
        public int getIranianYear()
        {
            return irYear;
        }

        /**
         * Return Iranian month
         * @return Iranian month
         */
        public int getIranianMonth()
        {
            return irMonth;
        }

        /**
         * Return Iranian day
         * @return Iranian day
         */
        public int getIranianDay()
        {
            return irDay;
        }

        /**
         * Return Geogorian year
         * @return Geregorian year
         */
        public int getGregorianYear()
        {
            return gYear;
        }

        /**
         * Return Geogorian month
         * @return Geogorian month
         */
        public int getGregorianMonth()
        {
            return gMonth;
        }

        /**
         * Return Gregorian day
         * @return Gregorian day
         */
        public int getGregorianDay()
        {
            return gDay;
        }

        /**
         * Return Julian year
         * @return Julian year
         */
        public int getJulianYear()
        {
            return juYear;
        }

        /**
         * Return Julian month
         * @return Julian month
         */
        public int getJulianMonth()
        {
            return juMonth;
        }

        /**
         * Return Julian day
         * @return Julian day
         */
        public int getJulianDay()
        {
            return juDay;
        }

        /**
         * Return Iranian Date in long format
         * @return Iranian date in long format
         */
        public String getIranianDate()
        {
            return irYear + "/" + irMonth + "/" + irDay;
        }

        /**
         * Return Gregorian date in long format
         * @return Gregorian date in long format
         */
        public String getGregorianDate()
        {
            return gYear + "/" + gMonth + "/" + gDay;
        }

        /**
         * Return Julian date in long format
         * @return Julian date in long format
         */
        public String getJulianDate()
        {
            return juYear + "/" + juMonth + "/" + juDay;
        }

        /**
         * Return name of weekday
         * @return Name of weekday
         */
        public String getWeekDayStr()
        {
            String[] WeekDays = { "Monday", "Tuesday", "Wednesday", "Thursday",
                      "Friday", "Saturday", "Sunday" };
            return (WeekDays[this.getDayOfWeek()]);
        }

        /**
         * Return date with print format
         * @return Special date format
         */
        public String toString()
        {
            return this.getWeekDayStr() + ", Gregorian:[" + this.getGregorianDate()
                   + "], Julian:[" + this.getJulianDate() + "], Iranian:["
                   + this.getIranianDate() + "]";
        }

        /**
         * Calculate day of Week
         * @return Day of week
         */
        public int getDayOfWeek()
        {
            // JDN mod 7 is 0 on a Monday, which matches index 0 of the names in getWeekDayStr.
            return (JDN % 7);
        }

        // Aid functions

        /**
         * Add one day to date
         */
        public void nextDay()
        {
            JDN++;
            JDNToIranian();
            JDNToJulian();
            JDNToGregorian();
        }

        /**
         * Add [days] day to date
         * @param days, day be added
         */
        public void nextDay(int days)
        {
            // A negative days value moves backwards; all three dates are rebuilt from the new JDN.
            JDN = JDN + days;
            JDNToIranian();
            JDNToJulian();
            JDNToGregorian();
        }

        /**
         * Subtract one day from date
         */
        public void previousDay()
        {
            JDN--;
            JDNToIranian();
            JDNToJulian();
            JDNToGregorian();
        }

        /**
         * Subtract [days] day from date
         * @param days, day be subtracted
         */
        public void previousDay(int days)
        {
            JDN = JDN - days;
            JDNToIranian();
            JDNToJulian();
            JDNToGregorian();
        }

        /**
         * Set the Iranian date
         * @param year, iranian year
         * @param month, iranian month
         * @param day, iranian day
         */
        public void setIranianDate(int year, int month, int day)
        {
            this.irYear = year;
            this.irMonth = month;
            this.irDay = day;
            // The Iranian fields are recomputed from JDN afterwards, so a day past the month's end
            // comes back rolled into the following month.
            JDN = this.IranianDateToJDN();
            this.JDNToIranian();
            this.JDNToJulian();
            this.JDNToGregorian();
        }

        /**
         * Set the gregorian date
         * @param year, gregorian year
         * @param month, gregorian month
         * @param day, gregorian day
         */
        public void setGregorianDate(int year, int month, int day)
        {
            this.gYear = year;
            this.gMonth = month;
            this.gDay = day;
            // gregorianDateToJDN adds day linearly, so input such as 31 February comes back from
            // JDNToGregorian as a real March date.
            JDN = gregorianDateToJDN(year, month, day);
            this.JDNToIranian();
            this.JDNToJulian();
            this.JDNToGregorian();
        }

        /**
         * Set the Julian date
         * @param year, julian year
         * @param month, julian month
         * @param day, julian day
         */
        public void setJulianDate(int year, int month, int day)
        {
            this.juYear = year;
            this.juMonth = month;
            this.juDay = day;
            JDN = this.julianDateToJDN(year, month, day);
            this.JDNToIranian();
            this.JDNToJulian();
            this.JDNToGregorian();
        }

        /**
         * Calculate Iranian leap year and march for corresponding year
         */
        private void IranianCalendar()
        {
            // Breaks splits Iranian years into spans. Each full span before irYear adds 8 leap
            // years per 33 years plus one per remaining 4 years to leapJ.
            int[] Breaks =  {-61,  9, 38,199,426,686,
                           756,818,1111,1181,1210,1635,
                          2060,2097,2192,2262,2324,2394,
                          2456,3178 };

            this.gYear = this.irYear + 621;
            // leapJ counts Iranian leap years and leapG counts Gregorian ones; their difference
            // sets march, the day in March of gYear on which Iranian year irYear begins.
            int leapJ = -14;
            int jp = Breaks[0];

            int jump = 0;

            int i;
            for (i = 1; i < 20; i++)
            {
                int jm = Breaks[i];
                jump = jm - jp;
                if (this.irYear >= jm)
                {
                    leapJ +=
                        (jump / 33)
                            * 8 + ((jump % 33) / 4);
                    jp = jm;
                }
                else
                    break;
            }
            int n = irYear - jp;

            leapJ +=
                (n / 33) * 8
                    + (int)Math.Floor(((double)(n % 33) + 3) / 4);
            // Adds one more leap year when the span's length leaves a remainder of 4 and irYear
            // lies exactly 4 years before the span's end.
            if ((jump % 33) == 4 && ((jump - n) == 4))
                leapJ++;

            float leapG =
                (gYear
                    / 4)
                    - ((gYear / 100 + 1)
                     * 3 / 4) - 150;

            this.march = 20 + leapJ - (int)leapG;

            // Find how many years have passed since the last leap year
            if ((jump - n) < 6)
                n = n - jump + ((jump + 4) / 33) * 33;

            // C# % keeps the dividend's sign, so n + 1 being a multiple of 33 yields -1, which is
            // remapped to 4. For example, n = 5 gives (6 - 1) % 4 = 1.
            this.leap = (((n + 1) % 33) - 1) % 4;

            if (this.leap == -1)
                this.leap = 4;

        }

        /// <summary>
        /// Repeats IranianCalendar for irYear1 and returns true when leap is 0. It works on locals,
        /// so this instance's gYear, march and leap keep their values.
        /// </summary>
        public Boolean IsLeap(int irYear1)
        {
            int[] Breaks = { -61,  9, 38,199,426,686,
                           756,818,1111,1181,1210,1635,
                          2060,2097,2192,2262,2324,2394,
                          2456,3178 };

            int gYear = irYear1 + 621;
            int leapJ = -14;
            int jp = Breaks[0];

            int jump = 0;

            int i;
            for (i = 1; i < 20; i++)
            {
                int jm = Breaks[i];
                jump = jm - jp;
                if (irYear1 >= jm)
                {
                    leapJ +=
                        (jump / 33)
                            * 8 + ((jump % 33) / 4);
                    jp = jm;
                }
                else
                    break;
            }
            int n = irYear1 - jp;

            leapJ +=
                (n / 33) * 8
                    + (int)Math.Floor(((double)(n % 33) + 3) / 4);
            if ((jump % 33) == 4 && ((jump - n) == 4))
                leapJ++;

            int leapG = (gYear/4) - ((gYear / 100 + 1) * 3 / 4) - 150;

            int march = 20 + leapJ - leapG;

            // Find how many years have passed since the last leap year
            if ((jump - n) < 6)
                n = n - jump + ((jump + 4) / 33) * 33;

            int leap = (((n + 1) % 33) - 1) % 4;

            if (leap == -1)
                leap = 4;
            if (leap == 0)
            {
                return true;
            }
            return false;
        }

        /**
         * Determine julian day number from Iranian date
         * @return Julian day number
         */
        private int IranianDateToJDN()
        {
            this.IranianCalendar();

            // Months 1 to 6 have 31 days and months 7 to 12 have 30. The offset (m-1)*31 -
            // (m/7)*(m-7) gives 216 for m = 8, that is, 6*31 + 30.
            return
                this.gregorianDateToJDN(this.gYear, 3, this.march)
                    + (this.irMonth - 1) * 31
                    - (this.irMonth / 7) * (this.irMonth - 7) + this.irDay - 1;
        }

        /**
         * Convert Julian Day Number to Iranian date
         */
        private void JDNToIranian()
        {
            // The Gregorian year taken from JDN seeds irYear = gYear - 621, the Iranian year that
            // starts in March of gYear; earlier days belong to the year before.
            this.JDNToGregorian();
            irYear = this.gYear - 621;
            this.IranianCalendar();

            int JDN1F = gregorianDateToJDN(this.gYear, 3, this.march);
            int k = JDN - JDN1F;

            // k counts days since the first day of the Iranian year. Days 0 to 185 fall in the
            // 31-day months; for example, k = 40 gives month 2, day 10. Beyond that, k - 186
            // counts into the 30-day months.
            if (k >= 0)
            {
                if (k <= 185)
                {
                    irMonth = 1 + (int)Math.Floor((double)k / 31.0);
                    irDay = (k % 31) + 1;
                    return;
                }
                else
                    k -= 186;
            }
            else
            {
                // Days before the start of the year count into the previous year's second half.
                // For example, k = -1 becomes 178, which is month 12, day 29, or day 30 when leap
                // is 1.
                irYear--;
                k += 179;
                if (this.leap == 1)
                    k++;
            }

            irMonth = 7 + (int)Math.Floor((double)k / 30.0);
            irDay = (k % 30) + 1;
        }


        /**
         * Determine julian day number from julian date
         * @return Julian date
         */
        private int julianDateToJDN(int year, int month, int day)
        {
            // Integer JDN formula. The 100100-year offset keeps the dividend positive, so
            // truncating division acts as floor. (month - 8) / 6 is -1 only for January and
            // February, so the year counts from March.
            return ((year + (month - 8) / 6 + 100100) * 1461)
                   / 4
                   + (153
                       * ((month + 9) % 12) + 2)
                   / 5
                   + day
                   - 34840408;
        }

        /**
         * Convert Julian Day Number to Julian date
         */
        private void JDNToJulian()
        {
            // Inverse of julianDateToJDN, using the same 100100-year offset.
            int j =
                4 * JDN + 139361631;

            int i = (((j % 1461) / 4) * 5) + 308;

            juDay = ((i % 153) / 5) + 1;
            juMonth = ((i / 153) % 12) + 1;
            juYear = (j / 1461) - 100100 + ((8 - juMonth) / 6);
        }

        /**
         * Determine julian day number from gregorian date
         * @return Julian day number
         */
        private int gregorianDateToJDN(int year, int month, int day)
        {
            int jdn =
                ((year + (month - 8) / 6 + 100100) * 1461 / 4)
                    + (153
                        * ((month + 9) % 12) + 2)
                    / 5
                    + day
                    - 34840408;

            // Gregorian correction: subtracts three days per 400 years, for the century years that
            // are not leap years.
            jdn = jdn - (year + 100100 + (month - 8) / 6) / 100 * 3 / 4 + 752;
            return jdn;
        }

        /**
         * Convert Julian Day Number to gregorian date
         */
        private void JDNToGregorian()
        {
            int j =
                4 * JDN + 139361631;
            // Applies the Gregorian century correction to j, then reuses the Julian inversion
            // steps.
            j = j + (((4 * JDN + 183187720) / 146097) * 3 / 4) * 4 - 3908;

            int i =
                (((j % 1461) / 4) * 5) + 308;

            gDay = ((i % 153) / 5) + 1;
            gMonth = ((i / 153) % 12) + 1;
            // (8 - month) / 6 is 1 only for January and February, which the March-based count
            // files under the previous year.
            gYear = (j / 1461) - 100100 + ((8 - gMonth) / 6);
        }
    }
}
