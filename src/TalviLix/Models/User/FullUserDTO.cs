namespace TalviLix.Models.User
{
    /// <summary>
    /// The user as the service receives it to create or edit an account: all of UserDTO.
    /// </summary>
    public class FullUserDTO : UserDTO
    {
    }
}
