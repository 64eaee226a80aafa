using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using TalviLix.Models.ContextGeneral;

#nullable disable

namespace TalviLix.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PELVAVIOAuthenticatorPGSQLContext))]
    [Migration("20260316083608_OpenIddictInit")]
    public partial class OpenIddictInit : Migration
    {
    }
}
