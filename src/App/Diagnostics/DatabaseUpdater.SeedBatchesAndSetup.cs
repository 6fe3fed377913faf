/*
 * Runs four fixed sequences of database commands, each command text fetched from the string table
 * by numeric key. Every method follows the same path: it calls Backup with its own string-table
 * argument, calls ValdaLor.Code.Utils.OpenConnection, then passes each command to ExecuteCommand
 * in the listed order. Any exception ends that sequence at the failing step and is discarded, so
 * callers get no sign of failure. The finally block closes Connection on success and failure
 * alike. RunSetup also calls WriteReport and WriteNumberedLines after its commands.
 */
namespace App.Diagnostics
{
    using System;
    using Common;

    internal partial class DatabaseUpdater : DatabaseHelper
    {
        public static void SeedFirstBatch()
        {
									try
									{
											// Backup runs before the connection is opened, so if
											// it throws, no command runs but the finally block
											// still calls Connection.Close.
											Backup(BackupType._TabOr, Strings.StringTable.Get(207326), true);
											ValdaLor.Code.Utils.OpenConnection();
											// The commands run strictly in this order; if one
											// throws, every later command in this method is
											// skipped.
											ExecuteCommand(Strings.StringTable.Get(207340));
											ExecuteCommand(Strings.StringTable.Get(207462));
											ExecuteCommand(Strings.StringTable.Get(209554));
											ExecuteCommand(Strings.StringTable.Get(209658));
											ExecuteCommand(Strings.StringTable.Get(209762));
											ExecuteCommand(Strings.StringTable.Get(209874));
											ExecuteCommand(Strings.StringTable.Get(209988));
											ExecuteCommand(Strings.StringTable.Get(210102));
											ExecuteCommand(Strings.StringTable.Get(211302));
											ExecuteCommand(Strings.StringTable.Get(211412));
											ExecuteCommand(Strings.StringTable.Get(211522));
											ExecuteCommand(Strings.StringTable.Get(211632));
											ExecuteCommand(Strings.StringTable.Get(211742));
											ExecuteCommand(Strings.StringTable.Get(211852));
											ExecuteCommand(Strings.StringTable.Get(211962));
											ExecuteCommand(Strings.StringTable.Get(212072));
											ExecuteCommand(Strings.StringTable.Get(213176));
											ExecuteCommand(Strings.StringTable.Get(213332));
									}
									catch (Exception)
									{ }
					finally
					{
						// Close runs on both paths, including when Backup or OpenConnection threw
						// before anything was opened.
						Connection.Close();
					}
        }

        public static void SeedSecondBatch()
        {
            try
            {
                Backup(BackupType._TabOr, Strings.StringTable.Get(213488), true);
                ValdaLor.Code.Utils.OpenConnection();
								ExecuteCommand(Strings.StringTable.Get(213502));
								ExecuteCommand(Strings.StringTable.Get(213624));
								ExecuteCommand(Strings.StringTable.Get(213800));
								ExecuteCommand(Strings.StringTable.Get(213924));
								ExecuteCommand(Strings.StringTable.Get(214048));
								ExecuteCommand(Strings.StringTable.Get(214172));
								ExecuteCommand(Strings.StringTable.Get(214296));
								ExecuteCommand(Strings.StringTable.Get(214388));
								ExecuteCommand(Strings.StringTable.Get(214476));
								ExecuteCommand(Strings.StringTable.Get(214564));
								ExecuteCommand(Strings.StringTable.Get(214652));
								ExecuteCommand(Strings.StringTable.Get(214740));
								ExecuteCommand(Strings.StringTable.Get(214900));
								// Returning from inside the try still runs the finally block, so
								// Connection is closed here too.
								return;
            }
            catch (Exception)
            {}
            finally
            {
                Connection.Close();
            }
        }

        public static void SeedThirdBatch()
        {
            try
            {
                Backup(BackupType._TabOr, Strings.StringTable.Get(215060), true);
                ValdaLor.Code.Utils.OpenConnection();
                ExecuteCommand(Strings.StringTable.Get(215074));
                ExecuteCommand(Strings.StringTable.Get(215196));
                ExecuteCommand(Strings.StringTable.Get(215290));
                ExecuteCommand(Strings.StringTable.Get(215440));
                ExecuteCommand(Strings.StringTable.Get(215650));
                ExecuteCommand(Strings.StringTable.Get(215906));
                ExecuteCommand(Strings.StringTable.Get(216986));
                ExecuteCommand(Strings.StringTable.Get(217064));
                ExecuteCommand(Strings.StringTable.Get(217184));
                // The rule for all four methods is that a return inside the try still reaches the
                // finally.
                return;
            }
            catch (Exception)
            {}
            finally
            {
                Connection.Close();
            }
        }

        private static void RunSetup()
        {
															try
															{
																	Backup(BackupType._TabOr, Strings.StringTable.Get(217328), true);
																	ValdaLor.Code.Utils.OpenConnection();
																	ExecuteCommand(Strings.StringTable.Get(217342));
																	ExecuteCommand(Strings.StringTable.Get(217464));
																	ExecuteCommand(Strings.StringTable.Get(218214));
																	// These two calls run only if all three commands
																	// succeed, and they happen before the finally block
																	// closes Connection.
																	WriteReport();
																	WriteNumberedLines();
																	return;
															}
															catch (Exception)
															{ }
							finally
							{
								Connection.Close();
							}
        }
    }
}
