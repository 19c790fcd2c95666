/*
 * Two proficiency levels; BeginnerUser, being zero, is the enum's default.
 */
namespace AlriDex.Common.Model
{
    public enum UserProficiencyLevel
    {
        BeginnerUser,
        AdvancedUser
    }
}
