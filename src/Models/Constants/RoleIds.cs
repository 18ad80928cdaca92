/*
 * Gives the fixed role Guids as static readonly fields, parsed once when the class is first used,
 * of the same kind as User.RoleId.
 */
namespace Models.Constants
{
    /// <summary>
    /// Ids of the fixed roles.
    /// </summary>
    public static class RoleIds
    {
        public static readonly Guid Admin = Guid.Parse("a0000000-0000-0000-0000-000000000001");
        public static readonly Guid Instructor = Guid.Parse("a0000000-0000-0000-0000-000000000002");
        public static readonly Guid Student = Guid.Parse("a0000000-0000-0000-0000-000000000003");
    }
}
