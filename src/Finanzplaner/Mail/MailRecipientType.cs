/*
 * Numbering starts at 1, so a default zero matches no recipient kind.
 */
using System.Net.Mail;
using Finanzplaner.Common;

namespace Finanzplaner.Mail
{
    public enum MailRecipientType
    {
        To = 1,
        CC = 2,
        BCC = 3,
    }

}
