using System;
using System.IO;
using torrorel;

namespace torrorel.Tests
{
    /// <summary>
    /// Gives each test a fresh torrorel.mdb beside the binaries, made from torrorel.sql through
    /// Database as the program would.
    /// </summary>
    public abstract class DatabaseTest
    {
        protected readonly Database Data = new Database();

        protected DatabaseTest()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            File.Delete(Path.Combine(dir, "torrorel.mdb"));
            foreach (string statement in File.ReadAllLines(Path.Combine(dir, "torrorel.sql")))
            {
                Data.RunSql(statement);
            }
        }
    }
}
