// Sign-in service stand-in: an in-memory MembershipProvider in place of the one that the
// application configures for System.Web.Security.Membership. It keeps users, not passwords.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Security;

namespace Stubs
{
    public class InMemoryMembershipProvider : MembershipProvider
    {
        private readonly SortedDictionary<string, MembershipUser> users = new SortedDictionary<string, MembershipUser>(StringComparer.OrdinalIgnoreCase);

        public override string ApplicationName { get; set; }

        /// <summary>
        /// The password is ignored and never stored, and no length or strength check is made.
        /// SqlMembershipProvider, by contrast, returns InvalidPassword for a password that breaks
        /// its rules.
        /// </summary>
        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion, string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status)
        {
            if (users.ContainsKey(username))
            {
                status = MembershipCreateStatus.DuplicateUserName;
                return null;
            }
            var now = DateTime.UtcNow;
            var user = new MembershipUser(Name, username, providerUserKey ?? Guid.NewGuid(), email, passwordQuestion, null, isApproved, false, now, now, now, now, now);
            users.Add(username, user);
            status = MembershipCreateStatus.Success;
            return user;
        }

        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords)
        {
            totalRecords = users.Count;
            var page = new MembershipUserCollection();
            foreach (var user in users.Values.Skip(pageIndex * pageSize).Take(pageSize))
                page.Add(user);
            return page;
        }

        /// <summary>
        /// Every setting here and every member below throws NotSupportedException, while
        /// SqlMembershipProvider implements them; ValidateUser, GetUser and DeleteUser therefore
        /// fail with this stub.
        /// </summary>
        public override bool EnablePasswordRetrieval { get { throw new NotSupportedException(); } }
        public override bool EnablePasswordReset { get { throw new NotSupportedException(); } }
        public override bool RequiresQuestionAndAnswer { get { throw new NotSupportedException(); } }
        public override int MaxInvalidPasswordAttempts { get { throw new NotSupportedException(); } }
        public override int PasswordAttemptWindow { get { throw new NotSupportedException(); } }
        public override bool RequiresUniqueEmail { get { throw new NotSupportedException(); } }
        public override MembershipPasswordFormat PasswordFormat { get { throw new NotSupportedException(); } }
        public override int MinRequiredPasswordLength { get { throw new NotSupportedException(); } }
        public override int MinRequiredNonAlphanumericCharacters { get { throw new NotSupportedException(); } }
        public override string PasswordStrengthRegularExpression { get { throw new NotSupportedException(); } }
        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer) { throw new NotSupportedException(); }
        public override string GetPassword(string username, string answer) { throw new NotSupportedException(); }
        public override bool ChangePassword(string username, string oldPassword, string newPassword) { throw new NotSupportedException(); }
        public override string ResetPassword(string username, string answer) { throw new NotSupportedException(); }
        public override void UpdateUser(MembershipUser user) { throw new NotSupportedException(); }
        public override bool ValidateUser(string username, string password) { throw new NotSupportedException(); }
        public override bool UnlockUser(string userName) { throw new NotSupportedException(); }
        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline) { throw new NotSupportedException(); }
        public override MembershipUser GetUser(string username, bool userIsOnline) { throw new NotSupportedException(); }
        public override string GetUserNameByEmail(string email) { throw new NotSupportedException(); }
        public override bool DeleteUser(string username, bool deleteAllRelatedData) { throw new NotSupportedException(); }
        public override int GetNumberOfUsersOnline() { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
    }
}
