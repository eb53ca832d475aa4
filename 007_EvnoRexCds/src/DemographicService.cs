namespace EvnoRex.Cds {
    using System;

    /// <summary>
    /// Allows for the management of patient demographics. These services wil be called before and
    /// after electronic signoff by the doctor.
    /// </summary>
    public interface DemographicService {
        /// <summary>
        /// Allows one to instantiate a patient object for use in other member operations.
        /// </summary>
        /// <param name="patientId">A patient identifier that uniquely identifies a patient</param>
        /// <returns>A populated patient object</returns>
        Patient GetPatient(String patientId);

        /// <summary>
        /// alows one to instantiate a patient object for use in other member operations
        /// </summary>
        /// <param name="mrn">A medical record number that uniquely identifies a patient</param>
        Patient[] GetPatientByMRN(String mrn);

        /// <summary>
        /// Allows for one to capture a list of pateints by demographic info
        /// </summary>
        /// <param name="firstName">Zero or one first names to use in the query</param>
        /// <param name="lastName">Zero or one last names that is at least 3 characters long to use in the query</param>
        /// <param name="sex">Zero or one sex types to use</param>
        /// <param name="dateOfBirth">Zero or one dates of birth to use</param>
        /// <param name="systemId">Zero or one identifiers</param>
        Patient[] LookupPatient(
            String firstName,
            String lastName,
            Sex? sex,
            String dateOfBirth,
            String systemId
        );
    }
} // namespace EvnoRex.Cds
