// Stand-in for the VEOS host type IExecutableApplication (DataModel library), which is not to be had.
namespace torneTec.Veos.Libraries.DataModel
{
    /// <summary>
    ///  An executable application of the VEOS data model.
    /// </summary>
    public interface IExecutableApplication
    {
    }
}
