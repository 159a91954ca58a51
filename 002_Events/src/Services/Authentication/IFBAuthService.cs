/*
 * Signs in asynchronously and returns the resulting FBUser.
 */
using System.Threading.Tasks;

namespace Events.Services.Authentication
{
    public interface IFBAuthService
    {
        Task<FBUser> SignInAsync();
    }
}
