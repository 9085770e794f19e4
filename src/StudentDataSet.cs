using System.Data;

namespace OBVIRIX
{
    /// <summary>
    /// The data set that Form2 registers with its report.
    /// </summary>
    public class StudentDataSet : DataSet
    {
        public StudentDataSet()
        {
            DataSetName = "StudentDataSet";
        }
    }
}
