// Stand-in for the game's server (not the real one): the program.
//   dotnet run --project stubs/Server -- --urls http://127.0.0.1:5080 [--version 1.0.0] [--notice TEXT] [--level N] [--quest ID]
// --version: the latest client version version.php reports (default ServerApp.DefaultVersion, the host's default);
// --notice: the text of the one notice notice.php lists ("" = no notice);
// --level: the level a new account starts at (default 1; the liner minigame comes from level 6);
// --quest: the main quest a new account starts at (default MQ_001, which starts the tutorial; MQ_009 is past it).
ServerApp.Build(args).Run();
