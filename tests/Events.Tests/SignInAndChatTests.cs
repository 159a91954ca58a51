/*
 * Exercises sign-in and chat through the device and the AuthService resolved from the container.
 * SignedOut starts the device and logs out if a user is signed in, so each test starts signed out
 * and can check IsLoggedIn, UserName and UserType after each tap. The first test expects an empty
 * name and two social buttons to leave the user signed out with a message, while a typed name and
 * the Google button sign in. The second signs in from the chat prompt, sends two messages, adds
 * one from another member, checks their order and alignment, and then signs out through a
 * confirmation dialog.
 */
using System;
using System.Linq;
using Android;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Events.Services;
using Xunit;
using Resource = Events.Android.Resource;

namespace Events.Tests
{
    public class SignInAndChatTests
    {
        private static AuthService SignedOut()
        {
            Device.Start();
            var auth = Mvx.Resolve<AuthService>();
            if (auth.IsLoggedIn)
                auth.Logout();
            return auth;
        }

        [Fact]
        public void EmptyNameFacebookAndVKEndSignedOutTypedNameAndGoogleSignIn()
        {
            var auth = SignedOut();
            var screen = Device.OpenMenuItem("Account");
            Assert.StartsWith("== MainMenuView [SignUpView]", screen);

            // With no text after the id, the name field is left empty, and the login tap must not
            // sign in.
            Device.Run("type auth_login_edit");
            Device.Run("tap auth_btnLogin");
            Assert.False(auth.IsLoggedIn);

            Device.Run("tap auth_fb_login");
            screen = Device.Run("wait 1");
            Assert.Contains("auth_message: Session is closed", screen);
            Assert.False(auth.IsLoggedIn);

            screen = Device.Run("tap auth_vk_login");
            Assert.Contains("auth_message: Access denied", screen);
            Assert.False(auth.IsLoggedIn);

            Device.Run("type auth_login_edit Typed Name");
            Device.Run("tap auth_btnLogin");
            Assert.Equal("Typed Name", auth.UserName);

            // The user is logged out first so that the Google sign-in starts from a signed-out
            // state.
            auth.Logout();
            Device.Run("tap auth_google_login");
            Assert.Equal("Test Owner", auth.UserName);
            Assert.Equal(AuthService.LoginType.Google, auth.UserType);
        }

        [Fact]
        public void ChatAsksToSignInShowsOwnMessagesAsOutgoingAndAnotherMembersAsIncomingAndSignsOut()
        {
            SignedOut();
            var screen = Device.OpenMenuItem("Chat");
            Assert.StartsWith("== MainMenuView [SignUpView]", screen);
            Assert.Contains("auth_message: " + Strings.Chat_signInMessage, screen);
            Device.Run("type auth_login_edit Chat Tester");
            Device.Run("tap auth_btnLogin");
            // After sign-in, one back may not reach the chat yet, so a second back is sent when
            // the first dump is not the chat view.
            screen = Device.Run("back");
            if (!screen.StartsWith("== MainMenuView [ChatView]"))
                screen = Device.Run("back");
            Assert.StartsWith("== MainMenuView [ChatView]", screen);

            // Random six-character suffixes keep these messages apart from any left by earlier
            // runs. Only the last three messages are compared.
            var first = "first " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var second = "second " + Guid.NewGuid().ToString("N").Substring(0, 6);
            Device.Run("type chatEditView " + first);
            Device.Run("tap chatSendButton");
            Device.Run("type chatEditView " + second);
            Device.Run("tap chatSendButton");
            // This command posts a message as another member, and the dump it returns holds the
            // whole list.
            screen = Device.Run("chat bob Hello from Bob");

            var messages = screen.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("txt_message: ")).ToList();
            Assert.Equal(new[] { "txt_message: " + first, "txt_message: " + second, "txt_message: Hello from Bob" }, messages.Skip(messages.Count - 3));
            Assert.Contains("-: Chat Tester", screen);
            // Alignment is read from the live views because the dump does not carry it. The user's
            // own messages are right-aligned and the other member's message is left-aligned.
            var rows = ((ViewGroup)HostDevice.TopActivity.FindViewById(Resource.Id.fragment_chat_list)).Children;
            var sides = rows.Select(r => ((LinearLayout.LayoutParams)r.FindViewById(Resource.Id.txt_message).LayoutParameters).Gravity).ToList();
            Assert.Equal(new[] { GravityFlags.Right, GravityFlags.Right, GravityFlags.Left }, sides.Skip(sides.Count - 3));

            var texts = screen.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("-: ")).ToList();
            // The logout button is found by its text among the "-:" lines and is tapped by its
            // 1-based position.
            screen = Device.Run("tap - " + (texts.IndexOf("-: " + Strings.Auth_buttonLogout) + 1));
            Assert.Contains("message: " + string.Format(Strings.Auth_logoutConfirmMessage, "Chat Tester"), screen);
            // button1 is the dialog's confirming button, and confirming it returns the user to the
            // sign-in screen.
            screen = Device.Run("tap button1");
            Assert.StartsWith("== MainMenuView [SignUpView]", screen);
            // A new AuthService instance is checked, so the signed-out state must hold in what it
            // reads, not only in the instance resolved earlier.
            Assert.False(new AuthService().IsLoggedIn);
        }
    }
}
