/*
 * Plain data object with settable customUserID and type strings, and no validation.
 */
namespace Finanzplaner.Schnittstellen.Fino
{
    public class CreateUserRequest
    {
        public string customUserID { get; set; }
        public string type { get; set; }

    }
}
