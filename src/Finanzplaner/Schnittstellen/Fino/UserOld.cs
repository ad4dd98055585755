/*
 * Same customUserID and type strings as CreateUserRequest, plus a userID string.
 */
namespace Finanzplaner.Schnittstellen.Fino
{
    public class UserOld
    {
        public string customUserID { get; set; }
        public string type { get; set; }
        public string userID { get; set; }



    }
}
