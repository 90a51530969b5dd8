// Stand-in for SQL Server, which does not run here. EF6's own SqlProviderServices still writes the
// T-SQL; this provider opens, begins and commits without a server, records in order the text of
// every non-query command that it executes, and answers no query.
namespace SqlServerStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.Entity;
    using System.Data.Entity.Core.Common;
    using System.Data.Entity.Core.Common.CommandTrees;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Data.Entity.SqlServer;
    using System.Data.SqlClient;

    public class StandInConfiguration : DbConfiguration
    {
        public StandInConfiguration()
        {
            this.SetProviderFactory(SqlProviderServices.ProviderInvariantName, StandInFactory.Instance);
            this.SetProviderServices(SqlProviderServices.ProviderInvariantName, new StandInServices());
        }
    }

    public class StandInFactory : DbProviderFactory
    {
        public static readonly StandInFactory Instance = new StandInFactory();

        public override DbConnection CreateConnection()
        {
            return new StandInConnection();
        }
    }

    public class StandInServices : DbProviderServices
    {
        public StandInServices()
        {
            this.AddDependencyResolver(SqlProviderServices.Instance);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // SqlProviderServices opens the connection and reads the server version to choose a
            // token; this stub always answers "2012" without touching the connection.
            return "2012";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SqlProviderServices.Instance.GetProviderManifest(manifestToken);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            return new StandInCommandDefinition(SqlProviderServices.Instance.CreateCommandDefinition(providerManifest, commandTree));
        }

        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            // Always reports the database as missing, where SqlProviderServices asks the server.
            return false;
        }

        /// <summary>
        /// Creates nothing, where SqlProviderServices would run CREATE DATABASE on the server.
        /// </summary>
        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
        }
    }

    public class StandInCommandDefinition : DbCommandDefinition
    {
        private readonly DbCommandDefinition definition;

        public StandInCommandDefinition(DbCommandDefinition definition)
        {
            this.definition = definition;
        }

        public override DbCommand CreateCommand()
        {
            return new StandInCommand((SqlCommand)this.definition.CreateCommand());
        }
    }

    public class StandInConnection : DbConnection
    {
        public static readonly List<string> Statements = new List<string>();

        private ConnectionState state;

        public override string ConnectionString { get; set; }

        public override string Database
        {
            get { return new SqlConnectionStringBuilder(this.ConnectionString).InitialCatalog; }
        }

        public override string DataSource
        {
            get { return new SqlConnectionStringBuilder(this.ConnectionString).DataSource; }
        }

        public override string ServerVersion
        {
            // Fixed text; SqlConnection reports the version of the server it is connected to.
            get { return "11.00.0000"; }
        }

        public override ConnectionState State
        {
            get { return this.state; }
        }

        protected override DbProviderFactory DbProviderFactory
        {
            get { return StandInFactory.Instance; }
        }

        public override void ChangeDatabase(string databaseName)
        {
        }

        public override void Open()
        {
            this.state = ConnectionState.Open;
        }

        public override void Close()
        {
            this.state = ConnectionState.Closed;
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new StandInTransaction(this, isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new StandInCommand(new SqlCommand()) { Connection = this };
        }
    }

    public class StandInTransaction : DbTransaction
    {
        private readonly DbConnection connection;

        private readonly IsolationLevel isolationLevel;

        public StandInTransaction(DbConnection connection, IsolationLevel isolationLevel)
        {
            this.connection = connection;
            this.isolationLevel = isolationLevel;
        }

        public override IsolationLevel IsolationLevel
        {
            get { return this.isolationLevel; }
        }

        protected override DbConnection DbConnection
        {
            get { return this.connection; }
        }

        public override void Commit()
        {
        }

        /// <summary>
        /// Rollback undoes nothing, just as Commit applies nothing.
        /// </summary>
        public override void Rollback()
        {
        }
    }

    // Holds the SqlCommand that SqlProviderServices made for its text and parameters, bound to the
    // stand-in's own connection instead of a SqlConnection.
    public class StandInCommand : DbCommand
    {
        private readonly SqlCommand command;

        public StandInCommand(SqlCommand command)
        {
            this.command = command;
        }

        public override string CommandText
        {
            get { return this.command.CommandText; }
            set { this.command.CommandText = value; }
        }

        public override int CommandTimeout { get; set; }

        public override CommandType CommandType { get; set; }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection { get; set; }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return this.command.Parameters; }
        }

        protected override DbTransaction DbTransaction { get; set; }

        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        public override int ExecuteNonQuery()
        {
            StandInConnection.Statements.Add(this.CommandText);
            // Returns -1 instead of the affected-row count that SqlCommand would report.
            return -1;
        }

        public override object ExecuteScalar()
        {
            throw new NotSupportedException("No SQL Server answers this query: " + this.CommandText);
        }

        protected override DbParameter CreateDbParameter()
        {
            return this.command.CreateParameter();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return (DbDataReader)this.ExecuteScalar();
        }
    }
}
