/*
 * Declares two value sets: setting kinds, and user or group assignment targets, either local or
 * domain.
 */
namespace Api {
    public enum SettingType {
        Text,
        Choice
    };
    public enum AssignmentType {
        LocalUser,
        LocalGroup,
        DomainUser,
        DomainGroup
    };
}
