// Stand-ins for the PSD importer editor tool: empty types, so that PSDEditorData and
// IObjectCreatedHandler compile.
public class ToolsSettings
{
}

public class PSDImage
{
}

public class LayerInfo
{
}
