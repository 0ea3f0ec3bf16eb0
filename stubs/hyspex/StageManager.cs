// Stand-in for the stage manager of the hyperspectral camera maker's SDK, reading
// hyspex_auxiliary.json: {"stages": [{"type": "translation", "min": 0, "max": 50, "maxSpeed": 5,
// "acceleration": 20, "deceleration": 20}, ...]} (native units, per second); detectStages makes one
// Stage of each entry.
using System.Text.Json;

namespace hyspex;

public class StageManager : IDisposable {
    private JsonElement[] _entries = [];
    private readonly List<Stage> _stages = [];

    public ReturnCode readStagesConfigFile(string path) {
        if (!File.Exists(path)) {
            Logger.Error("Stages config file not found: " + path);
            return ReturnCode.NotFound;
        }
        using JsonDocument document = JsonDocument.Parse(File.ReadAllText(path));
        _entries = document.RootElement.GetProperty("stages").EnumerateArray().Select(e => e.Clone()).ToArray();
        Logger.Info($"Read {_entries.Length} stages from {path}");
        return ReturnCode.r_OK;
    }

    public ReturnCode detectStages() {
        foreach (Stage stage in _stages) stage.Dispose();
        _stages.Clear();
        foreach (JsonElement e in _entries) {
            _stages.Add(new Stage(e.GetProperty("type").GetString(), e.GetProperty("min").GetDouble(), e.GetProperty("max").GetDouble(),
                e.GetProperty("maxSpeed").GetDouble(), e.GetProperty("acceleration").GetDouble(), e.GetProperty("deceleration").GetDouble()));
            Logger.Info("Detected " + e.GetProperty("type").GetString() + " stage");
        }
        return ReturnCode.r_OK;
    }

    public uint getStageCount() => (uint)_stages.Count;

    public Stage getStageByIndex(uint index) => _stages[(int)index];

    public void Dispose() {
        foreach (Stage stage in _stages) stage.Dispose();
        _stages.Clear();
    }
}
