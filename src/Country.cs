/// <summary>
/// Sixteen country values numbered 0 to 15; anglia is the default value.
/// </summary>
public enum Country
{
	anglia,
	chorwacja,
	czechy,
	dania,
	francja,
	grecja,
	hiszpania,
	irlandia,
	niderlandy,
	niemcy,
	polska,
	portugalia,
	rosja,
	szwecja,
	ukraina,
	wlochy
}
