using System;
using System.Linq;

namespace jalbeRix.core
{
    class TelegramLauncher
    {

        
        public void OpenTelegramApp()
        {
            LaunchUri("tg://");
        }
        public void OpenTelegramChat(string username)
        {
            // For public usernames (removes already existing @)
            username = username.TrimStart('@');
            LaunchUri($"tg://resolve?domain={username}");
        }

        public void OpenTelegramPhone(string phoneNumber)
        {
            // Clean phone number (remove spaces, dashes, etc.)
            if (phoneNumber == null) phoneNumber = "";
            // For example, "+1 555-0100" becomes "+15550100", so that only digits and the plus
            // sign reach the URI.
            phoneNumber = CleanPhoneNumber(phoneNumber);
            LaunchUri($"tg://resolve?phone={phoneNumber}");
        }

        public void OpenTelegramUserId(string userId)
        {
            LaunchUri($"tg://user?id={userId}");
        }

        public void OpenTelegramMessage(string username, int messageId)
        {
            username = username.TrimStart('@');
            LaunchUri($"tg://resolve?domain={username}&post={messageId}");
        }

        public void JoinTelegramGroup(string inviteLink)
        {
            // inviteLink should be in format: t.me/groupname
            if (inviteLink.Contains("t.me/"))
            {
                string groupName = inviteLink.Split(new[] { "t.me/" }, StringSplitOptions.None)[1].TrimEnd('/');
                LaunchUri($"tg://join?invite={groupName}");
            }
        }

        public void OpenTelegramBot(string botUsername, string startParameter = "")
        {
            botUsername = botUsername.TrimStart('@');
            // A null or empty start parameter leaves out the &start part of the URI.
            if (string.IsNullOrEmpty(startParameter))
                LaunchUri($"tg://resolve?domain={botUsername}");
            else
                LaunchUri($"tg://resolve?domain={botUsername}&start={startParameter}");
        }

        private void LaunchUri(string uri)
        {
            try
            {
                // UseShellExecute makes the OS pass the tg: scheme to whatever handler is
                // registered for it.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                {
                    FileName = uri,
                    UseShellExecute = true
                });
            }
            catch (Exception ex)
            {
                // Every exception stops here, so callers never learn that the launch failed.
                System.Windows.Forms.MessageBox.Show($"Failed to open Telegram: {ex.Message}");
            }
        }

        private string CleanPhoneNumber(string phoneNumber)
        {
            // Remove all non-digit characters except '+'
            return System.Text.RegularExpressions.Regex.Replace(phoneNumber, @"[^\d+]", "");
        }
    }
}
