/*
 * Provides WPF value converters that turn business enum values into display text or flags, and
 * turn an integer into a minutes label. The binding engine calls Convert with the source value and
 * calls ConvertBack only for two-way bindings. Each converter works on its own and shares no
 * state. The two enum-to-text converters and the status converter throw NotSupportedException from
 * ConvertBack, so they suit one-way bindings only. ThreeStateToBoolConverter and
 * MinutesFromIntConverter also convert back.
 */
using System;
using System.Windows.Data;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls.Properties;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkGUI.CustomControls
{
    using System.Globalization;

    /// <summary>
    /// Maps each protocol type to its localized label in the Resources class. The value must be a
    /// boxed enumProtocolType, because the unboxing cast at the switch throws on null or on any
    /// other type.
    /// </summary>
    public class enumProtocolTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch ((enumProtocolType) value)
            {
                case enumProtocolType.pt_NoProtocol:
                    return Resources.enumProtocolType_NoProtocol;
                case enumProtocolType.pt_WS:
                    return Resources.enumProtocolType_Webservices;
                case enumProtocolType.pt_HDD:
                    return Resources.enumProtocolType_Hdd;
                case enumProtocolType.pt_NoArk:
                    return Resources.enumProtocolType_Noark;
                case enumProtocolType.pt_NoArkServer:
                    return Resources.enumProtocolType_NoarkServer;
                case enumProtocolType.pt_Pop3:
                    return Resources.enumProtocolType_Pop3;
                case enumProtocolType.pt_Smtp:
                    return Resources.enumProtocolType_Smtp;
                case enumProtocolType.pt_Edistor:
                    return Resources.enumProtocolType_EdiStor;
                case enumProtocolType.pt_BupData:
                    return Resources.enumProtocolType_Bupdata;
                case enumProtocolType.pt_HsPro:
                    return Resources.enumProtocolType_Hspro;
                case enumProtocolType.pt_Opus:
                    return Resources.enumProtocolType_Opus;
                case enumProtocolType.pt_OpusWs:
                    return Resources.enumProtocolType_OpusWs;
                case enumProtocolType.pt_Profil:
                    return Resources.enumProtocolType_Profil;
            }
            // An enum value with no case, such as an integer cast to the enum, falls through to
            // this fixed text, which is not localized.
            return "Unknown protocol type";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Works the same way as the protocol converter, for the three partner agreement types.
    /// Unmatched values get a fixed English fallback.
    /// </summary>
    public class enumAgreementTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch ((enumAgreementType) value)
            {
                case enumAgreementType.at_EbXml:
                    return Resources.enumAgreementType_Ebxml;
                case enumAgreementType.at_SymCrypt:
                    return Resources.enumAgreementType_SymCrypt;
                case enumAgreementType.at_Plain:
                    return Resources.enumAgreementType_Plain;
            }
            return "Unknown partner agreement type";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Turns a message status into a flag that is true only for mes_ok; error, send, unknown
    /// and any other value give false.
    /// </summary>
    public class enumMessageAttachmentStatusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch ((enumMessageStatus) value)
            {
                case enumMessageStatus.mes_error:
                    return false;
                case enumMessageStatus.mes_ok:
                    return true;
                case enumMessageStatus.mes_send:
                    return false;
                case enumMessageStatus.mes_unknown:
                    return false;
            }
            return false;
        }


        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

    }

    /// <summary>
    /// Lets a nullable three-state boolean drive a plain bool target. An indeterminate null becomes
    /// false. A bool? that has a value arrives boxed as a plain bool, so the cast succeeds.
    /// </summary>
    public class ThreeStateToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return false;
            return (bool) value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The bool goes back unchanged, so a two-state target never writes null to the source.
            return (bool)value;

        }
    }

    /// <summary>
    /// Shows an integer number of minutes followed by the localized unit word, and parses it back.
    /// The unit must therefore follow the number after a single space.
    /// </summary>
    public class MinutesFromIntConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // String concatenation does the formatting: 15 becomes "15 " followed by the
            // Resources.Minutes text. A null value gives just the space and the unit.
            return value + " " + Resources.Minutes;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only the first space-separated token is parsed, so "15 min" gives 15. If the first
            // token is not an integer, Int32.Parse throws.
            string[] str = ((string)value).Split(' ');
            return Int32.Parse(str[0]);
        }

    }

}
