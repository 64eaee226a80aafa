/*
 * Holds the login name or email, password and CIF, all required, that user verification matches
 * against stored users.
 */
using System.ComponentModel.DataAnnotations;

namespace TalviLix.Services
{
    public class AuthenticateRequestForDB
    {
        [Required]
        public required string UsernameOrEmail { get; set; }

        [Required]
        public required string Password { get; set; }

        [Required]
        public required string CIF { get; set; }
    }
}
