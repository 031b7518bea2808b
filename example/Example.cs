/*
 * Runs the plugin by hand on the stub host: each console line picks the pressed key, may wield or
 * unwield the scanner, then updates and prints the x-ray state.
 */
#:project ../src/MapperTracker.csproj
#:property PublishAot=false
// The game's part: a frame a line.
using Gear;
using Solrelix.MapperTracker;
using UnityEngine;

new EntryPoint().Load();
var root = new GameObject();
var xRays = new GameObject(root) { active = false };
xRays.AddComponent<XRays>();
var scanner = root.AddComponent<EnemyScanner>();
scanner.Owner = new PlayerAgent { Owner = new Player { IsLocal = true } };
string? line;
while ((line = Console.ReadLine()) != null)
{
    // Lines that are not key names, such as wield, set None.
    Enum.TryParse(line, out Input.KeyDown);
    if (line == "wield")
        scanner.OnWield();
    if (line == "unwield")
        scanner.OnUnWield();
    root.SendMessage("Update");
    Console.WriteLine($"{line}: x-ray {(xRays.active ? "on" : "off")}");
}
