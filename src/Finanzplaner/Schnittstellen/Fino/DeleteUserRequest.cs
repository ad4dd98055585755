/*
 * Holds one settable UserID string, which stays null until assigned.
 */
namespace Finanzplaner.Schnittstellen.Fino
{
    public class DeleteUserRequest
    {
        public string UserID { get; set; }
    }
}
