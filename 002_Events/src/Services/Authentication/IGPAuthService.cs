/*
 * Signs in asynchronously and returns a GPUser; also signs out asynchronously.
 */
using System.Threading.Tasks;

namespace Events.Services.Authentication
{
    public interface IGPAuthService
    {
        Task<GPUser> SignInAsync();

        Task SignOutAsync();
    }
}
