using System;
using BRARETIA.IO.Offis;

namespace BRARETIA.IO.DOX
{
    /// <summary>
    /// An application level carrying host, system date and time, and a message.
    /// </summary>
    public class DOXApplication : DOXLevel, IComparable
    {
        #region element hostname

        /// <summary>
        /// Gets the host or domain name (<a href="http://dev.medicalconnections.co.uk/kb/concept.aspx?cid=1011">ISO IR 13</a>).
        /// </summary>   
        /// <value>The host name (<a href="http://dev.medicalconnections.co.uk/kb/concept.aspx?cid=1011">ISO IR 13</a>).</value>
        public string Hostname
        {
            get
            {
                if (ElementHostname == null) return null;

                if (ElementHostname.VR == null)
                {
                    ElementHostname.VR = DOXValueRepresentations.ST;
                }

                return (string)ElementHostname.Object;
            }
        }
        #endregion

        #region element system-date-time

        /// <summary>
        /// Gets the name of the application system date and time.
        /// </summary>
        /// <value>The name of the application system date time.</value>
        public DateTime SystemDateTime
        {
            // Combines the date element with the time-of-day element, for example 20240105 and
            // 101530 become 2024-01-05 10:15:30. A missing date gives MinValue, and a missing time
            // gives the date at midnight.
            get
            {
                DateTime systemDate = SystemDate;
                if (systemDate == DateTime.MinValue) return DateTime.MinValue;

                DateTime systemTime = SystemTime;
                if (systemTime == DateTime.MinValue) return systemDate;

                // Only TimeOfDay is used, so any date part of the TM value is ignored.
                systemDate = systemDate.Add(systemTime.TimeOfDay);
                return systemDate;
            }
        }
        #endregion

        #region element system-date

        /// <summary>
        /// Gets the system date of the application.
        /// </summary>
        /// <value>The system date of the application.</value>
        public DateTime SystemDate
        {
            get
            {
                if (ElementApplicationSystemDate == null) return DateTime.MinValue;

                if (ElementApplicationSystemDate.VR == null)
                {
                    ElementApplicationSystemDate.VR = DOXValueRepresentations.DA;
                }

                object val = ElementApplicationSystemDate.Object;
                if (val == null) return DateTime.MinValue;

                return (DateTime)val;
            }
        }
        #endregion

        #region element system-time

        /// <summary>
        /// Gets the system time of the application.
        /// </summary>
        /// <value>The system time of the application.</value>
        public DateTime SystemTime
        {
            get
            {
                if (ElementApplicationSystemTime == null) return DateTime.MinValue;

                if (ElementApplicationSystemTime.VR == null)
                {
                    ElementApplicationSystemTime.VR = DOXValueRepresentations.TM;
                }

                object val = ElementApplicationSystemTime.Object;
                if (val == null) return DateTime.MinValue;

                return (DateTime)val;
            }
        }
        #endregion

        #region element message

        /// <summary>
        /// Gets the message from the application.
        /// </summary>
        /// <value>The message from the application.</value>
        public string Message
        {
            get
            {
                if (ElementApplicationMessage == null) return null;

                if (ElementApplicationMessage.VR == null)
                {
                    ElementApplicationMessage.VR = DOXValueRepresentations.LT;
                }

                return (string)ElementApplicationMessage.Object;
            }
        }
        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DOXLevel" /> class as a child of a primitive DOX data.
        /// </summary>
        /// <param name="parent">The primitive DOX Data parent container.</param>
        internal DOXApplication(Primitive parent) : base(parent)
        {
            this.QRLevel = DOXQRLevels.Application;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DOXLevel" /> class as a child of another data level.
        /// </summary>
        /// <param name="parent">The data level parent container.</param>
        internal DOXApplication(DOXLevel parent) : base(parent)
        {
            this.QRLevel = DOXQRLevels.Application;
        }
        #endregion

        // ---- Build Level Section --- //
        #region build application level
        /// <summary>
        /// Builds the application level out of the specified parameters.
        /// </summary>
        /// <param name="hostname">The hostname where the application is running on (hostname or IP address).</param>
        /// <param name="systemdatetime">The system dateTime value.</param>
        /// <param name="message">The message to use.</param>
        /// <returns>A data level containing specified parameters.</returns>
        public static IO.DOX.DOXApplication BuildApplication(string hostname, DateTime systemdatetime, string message)
        {
            // The built application has no parent. Primitive therefore returns null, and GenXml
            // writes the name and table attributes.
            DOXApplication application = new DOXApplication((Primitive)null);

            DOXElement hostnameE = new DOXElement(application);
            hostnameE.Tag = "6873,0090";
            hostnameE.VR = DOXValueRepresentations.ST;
            // The Length values are fixed constants set here. They are not derived from the actual
            // value lengths.
            hostnameE.Length = 8;
            hostnameE.Name = "Hostname";
            hostnameE.VM = "1";
            hostnameE.Value = hostname;
            hostnameE.RequestGUIIndex = 0;
            hostnameE.ResponseGUIIndex = 0;
            application.AppendElement(hostnameE);

            DOXElement systemdateE = new DOXElement(application);
            systemdateE.Tag = "6873,0091";
            systemdateE.VR = DOXValueRepresentations.DA;
            systemdateE.Length = 8;
            systemdateE.Name = "SystemDate";
            systemdateE.VM = "1";
            // The date uses yyyyMMdd and the time uses HHmmss, for example 20240105 and 101530.
            // Sub-second precision and time zone are dropped.
            systemdateE.Value = systemdatetime.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
            systemdateE.RequestGUIIndex = 0;
            systemdateE.ResponseGUIIndex = 0;
            application.AppendElement(systemdateE);

            DOXElement systemtimeE = new DOXElement(application);
            systemtimeE.Tag = "6873,0092";
            systemtimeE.VR = DOXValueRepresentations.TM;
            systemtimeE.Length = 14;
            systemtimeE.Name = "SystemTime";
            systemtimeE.VM = "1";
            systemtimeE.Value = systemdatetime.ToString("HHmmss");
            systemtimeE.RequestGUIIndex = 0;
            systemtimeE.ResponseGUIIndex = 0;
            application.AppendElement(systemtimeE);

            DOXElement messageE = new DOXElement(application);
            messageE.Tag = "6873,0093";
            messageE.VR = DOXValueRepresentations.LT;
            messageE.Length = 8;
            messageE.Name = "Message";
            messageE.VM = "1";
            messageE.Value = message;
            messageE.RequestGUIIndex = 0;
            messageE.ResponseGUIIndex = 0;
            application.AppendElement(messageE);

            return application;
        }
        #endregion

        #region methods for comparsion
        /// <summary>
        /// Compares the <paramref name="application"/> instance with this instance.
        /// </summary>
        /// <param name="obj">The application object instance to compare.</param>
        /// <returns>
        /// A <see cref="int"/> indicating the comparison. A value smaller 0 if this instance is smaller than 
        /// <paramref name="obj"/>, 0 if <paramref name="obj"/> is equal to this instance and a value bigger than
        /// 0 if the <paramref name="obj"/> parameter is greater than this instance.
        /// </returns>
        public int CompareTo(object obj)
        {
            // A non-application argument becomes null, which gives -1 because nulls sort last.
            return this.CompareTo(obj as DOXApplication);
        }

        /// <summary>
        /// Compares the <paramref name="application"/> instance with this instance.
        /// </summary>
        /// <param name="application">The application instance to compare.</param>
        /// <returns>
        /// A <see cref="int"/> indicating the comparison. A value smaller 0 if this instance is smaller than 
        /// <paramref name="application"/>, 0 if <paramref name="application"/> is equal to this instance and a value bigger than
        /// 0 if the <paramref name="application"/> parameter is greater than this instance.
        /// </returns>
        public int CompareTo(DOXApplication application)
        {
            return DOXApplication.Compare(this, application);
        }

        /// <summary>
        /// Compares the specified application instances.
        /// </summary>
        /// <param name="applicationA">The first application instance to compare.</param>
        /// <param name="applicationB">The second application instance to compare.</param>
        /// <returns>A <see cref="int"/> indicating the comparison. A value smaller 0 if the <paramref name="applicationA"/> value is
        /// smaller than the <paramref name="applicationB"/> value respectively, 0 if the <paramref name="applicationA"/> value is the
        /// same as the <paramref name="applicationB"/> value respectively or a vlaue bigger than 0 if the <paramref name="applicationA"/>
        /// value is bigger than the <paramref name="applicationB"/> value respectively.
        /// </returns>
        public static int Compare(DOXApplication applicationA, DOXApplication applicationB)
        {
            if (applicationA == null && applicationB == null) return 0;

            if (applicationA == null) return 1;
            if (applicationB == null) return -1;

            // Hostname is compared ordinally and decides first. The combined SystemDateTime
            // (date and time of day) only breaks ties.
            int cmpHostname = string.Compare(applicationA.Hostname, applicationB.Hostname, StringComparison.Ordinal);
            if (cmpHostname != 0) return cmpHostname;

            return DateTime.Compare(applicationA.SystemDateTime, applicationB.SystemDateTime); 
        }
        #endregion
    }
}
