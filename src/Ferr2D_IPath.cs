//
//	Ferr 2D PathItf v.2.2.0 beta
//
/**
	All custom Path objects used for stuff like Ferr2D_Path needs to have
	this interface
*/
public interface Ferr2D_IPath
{
	/// <summary>
	/// aFullRebuild true asks for the whole path to be rebuilt rather than only updated.
	/// </summary>
	void Build( bool aFullRebuild );
}
