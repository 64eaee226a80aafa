/*
 * Groups the transfer shapes for password resets and database connection settings. The new and
 * confirmed password pair travels inside K_DTO, and connection infos pair a name and connection
 * string with a base module id.
 */
using System;
using System.Collections.Generic;

namespace TalviLix.Models.User.DTOs
{
    public class K_DTO
    {
        public string? K { get; set; }
        public object? Data { get; set; }
        public PasswordData? DataResetPassword { get; set; }
    }
    public class PasswordData
    {
        public string? NewPassword { get; set; }
        public string? ConfirmPassword { get; set; }
    }

    /// <summary>
    /// Pairs a user id with an Expire time.
    /// </summary>
    public class ResetPasswordDTO
    {
        public int UserId { get; set; }
        public DateTime Expire { get; set; }
    }

    public class ResetPasswordRequestDTO
    {
        public int? Id { get; set; }
        public string? Email { get; set; }
        public string? CurrentUrl { get; set; }
    }
    /// <summary>
    /// Holds a list of named connection entries next to one separate connection string.
    /// </summary>
    public class StartManagerDatabasesSettingsDTO
    {
        public List<DatabaseConnectionInfo>? StartManagerDatabases { get; set; }
        public string? StartManagerDBConnectionString { get; set; }
    }
    public class DatabaseConnectionInfo
    {
        public string? Name { get; set; }
        public string? ConnectionString { get; set; }
        public int BaseModuleId { get; set; }

    }
}
