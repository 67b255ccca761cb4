// Stand-in for the game's server (not the real one): the program.
//   dotnet run --project stubs/Server -- --urls http://127.0.0.1:5080 [--version 1.0.0] [--notice TEXT]
// --version: the latest client version version.php reports (default ServerApp.DefaultVersion, the host's default);
// --notice: the text of the one notice notice.php lists ("" = no notice).
ServerApp.Build(args).Run();
