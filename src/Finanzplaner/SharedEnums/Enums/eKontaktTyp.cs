namespace Finanzplaner.SharedEnums.Enums
{
    /// <summary>
    /// Contact-Typ: Object-name ist mobilephone, fax, telephone1, emailaddress1, websiteurl
    /// Aber Object-Value teilweise null!
    /// </summary>
    public enum eKontaktTyp
    {
        /// <summary>
        /// Telefon
        /// </summary>
        Telefon = 1,
        /// <summary>
        /// Fax
        /// </summary>
        Fax = 2,
        /// <summary>
        /// Handy
        /// </summary>
        Mobil = 3,
        /// <summary>
        /// E-Mail
        /// </summary>
        EMail = 4,
        /// <summary>
        /// Website
        /// </summary>
        Website = 5,
        /// <summary>
        /// Facebook
        /// </summary>
        Facebook = 6,
        /// <summary>
        /// Twitter
        /// </summary>
        Twitter = 7,
        /// <summary>
        /// Xing
        /// </summary>
        Xing = 8,
        /// <summary>
        /// LinkedIn
        /// </summary>
        LinkedIn = 9,
        /// <summary>
        /// Social Network Position (Menu) 5
        /// </summary>
        SonstigeSocialNetworks = 10,
        /// <summary>
        /// E-Mail CC 11
        /// </summary>
        EMailCC = 11,
        /// <summary>
        /// E-Mail BCC 12
        /// </summary>
        EMailBCC = 12
    }
}
