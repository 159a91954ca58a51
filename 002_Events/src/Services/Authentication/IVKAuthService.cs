/*
 * Signs in asynchronously and returns the resulting VKUser.
 */
using Events.Auth.VK;
using System.Threading.Tasks;

namespace Events.Services.Authentication
{
    public interface IVKAuthService
    {
        Task<VKUser> SignInAsync();
    }
}
