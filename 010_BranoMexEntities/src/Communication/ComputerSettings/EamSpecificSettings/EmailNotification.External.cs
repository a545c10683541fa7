/*
 * Holds the external email notification group: whether to send mail, which events to report,
 * sender and recipient addresses, and the SMTP server, port, TLS mode and login. Every setter
 * writes its field and then sets the inherited IsChanged flag, so assigning any property, even to
 * its current value, marks the group as changed. String members marked IsNullable are written to
 * XML as elements carrying xsi:nil when null, rather than being left out.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings
{

    [TypeConverter(typeof(ComputerSettingsConverter))]
    public class EmailNotificationExternal : BaseGroupSettings
    {
        private bool? _sendEmail;   
        private string _emailEvents;
        private string _senderAdress;
        private string _recAdress;
        private string _smtpServer;
        private int? _port;
        private int? _tLsMode;
        private bool? _smtpAuthentication;
        private string _userName;
        private string _passWord;

        public bool? SendEmail
        {
            get { return _sendEmail; }
            set
            {
                _sendEmail = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// Serialized under the element name EventTypes rather than the property name, so renaming
        /// the property leaves the XML unchanged, while changing ElementName stops existing
        /// documents from filling this value.
        /// </summary>
        [XmlElement(IsNullable = true, ElementName = "EventTypes")]
        public string EmailEvents
        {
            get { return _emailEvents; }
            set
            {
                _emailEvents = value;
                IsChanged = true;
            }
        }

        [XmlElement(IsNullable= true)]
        public string SenderAdress
        {
            get { return _senderAdress; }
            set
            {
                _senderAdress = value;
                IsChanged = true;
            }
        }

        [XmlElement(IsNullable = true)]
        public string RecAdress
        {
            get { return _recAdress; }
            set
            {
                _recAdress = value;
                IsChanged = true;
            }
        }

        [XmlElement(IsNullable = true)]
        public string SmtpServer
        {
            get { return _smtpServer; }
            set
            {
                _smtpServer = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// Stored as given; nothing here checks that the number lies in the range of a TCP port.
        /// </summary>
        public int? Port
        {
            get { return _port; }
            set
            {
                _port = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// An int code with no enum applied; the setter accepts any value.
        /// </summary>
        public int? TlsMode
        {
            get { return _tLsMode; }
            set
            {
                _tLsMode = value; 
                IsChanged = true;
            }
        }

        public bool? SmtpAuthentication
        {
            get { return _smtpAuthentication; }
            set
            {
                _smtpAuthentication = value;
                IsChanged = true;
            }
        }

        [XmlElement(IsNullable = true)]
        public string UserName
        {
            get { return _userName; }
            set
            {
                _userName = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// Kept as plain text in the field and written to XML as is.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string PassWord
        {
            get { return _passWord; }
            set
            {
                _passWord = value;
                IsChanged = true;
            }
        }
    }
}
