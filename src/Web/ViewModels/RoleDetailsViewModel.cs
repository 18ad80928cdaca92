/*
 * One role with its users; UserCount is set separately from Users.Count.
 */
using Models;

namespace Web.ViewModels
{
    public class RoleDetailsViewModel
    {
        public Role Role { get; set; } = new Role();
        public List<User> Users { get; set; } = new List<User>();
        public int UserCount { get; set; }
    }
}
