// Sign-in service stand-in: an in-memory RoleProvider in place of the one that the application
// configures for System.Web.Security.Roles. Roles and their members live only as long as the process.
using System;
using System.Collections.Generic;
using System.Configuration.Provider;
using System.Linq;
using System.Web.Security;

namespace Stubs
{
    public class InMemoryRoleProvider : RoleProvider
    {
        private readonly Dictionary<string, HashSet<string>> roles = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);

        public override string ApplicationName { get; set; }

        public override bool RoleExists(string roleName)
        {
            return roles.ContainsKey(roleName);
        }

        public override void CreateRole(string roleName)
        {
            if (RoleExists(roleName)) throw new ProviderException("The role " + roleName + " already exists.");
            roles.Add(roleName, new HashSet<string>(StringComparer.OrdinalIgnoreCase));
        }

        public override bool DeleteRole(string roleName, bool throwOnPopulatedRole)
        {
            if (!RoleExists(roleName)) return false;
            if (throwOnPopulatedRole && roles[roleName].Count > 0) throw new ProviderException("The role " + roleName + " still has members.");
            return roles.Remove(roleName);
        }

        public override bool IsUserInRole(string username, string roleName)
        {
            return RoleExists(roleName) && roles[roleName].Contains(username);
        }

        /// <summary>
        /// Adding a user who is already in the role, or below removing one who is not, changes
        /// nothing and raises no error; SqlRoleProvider throws ProviderException in both cases.
        /// </summary>
        public override void AddUsersToRoles(string[] usernames, string[] roleNames)
        {
            foreach (var role in Members(roleNames))
                role.UnionWith(usernames);
        }

        public override void RemoveUsersFromRoles(string[] usernames, string[] roleNames)
        {
            foreach (var role in Members(roleNames))
                role.ExceptWith(usernames);
        }

        private List<HashSet<string>> Members(string[] roleNames)
        {
            var missing = roleNames.FirstOrDefault(r => !RoleExists(r));
            if (missing != null) throw new ProviderException("The role " + missing + " does not exist.");
            return roleNames.Select(r => roles[r]).ToList();
        }

        public override string[] FindUsersInRole(string roleName, string usernameToMatch) { throw new NotSupportedException(); }
        public override string[] GetAllRoles() { throw new NotSupportedException(); }
        public override string[] GetRolesForUser(string username) { throw new NotSupportedException(); }
        public override string[] GetUsersInRole(string roleName) { throw new NotSupportedException(); }
    }
}
