/// <summary>
/// Immutable holder for one vaccine read from a Sysvak response. Its three strings are fixed by the
/// constructor and exposed through read-only properties, and null is passed through unchecked.
/// </summary>
public class ImportedVaccine
{
    private readonly string _vaccineName;
    private readonly string _vaccineDescr;
    private readonly string _vaccineTypeId;

    public ImportedVaccine(string vaccineName, string vaccineDescr, string vaccineTypeId)
    {
        _vaccineName = vaccineName;
        _vaccineDescr = vaccineDescr;
        _vaccineTypeId = vaccineTypeId;
    }

    public string VaccineTypeId
    {
        get
        {
            return _vaccineTypeId;
        }
    }

    public string VaccineDescr
    {
        get
        {
            return _vaccineDescr;
        }
    }

    public string VaccineName
    {
        get
        {
            return _vaccineName;
        }
    }
}
