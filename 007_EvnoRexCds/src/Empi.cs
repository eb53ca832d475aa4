using System;



namespace EvnoRex.Cds {
    /// <summary>
    /// Allows users to map patient identifiers to related patient identifiers in case
    /// a patient is associated with multiple EMR systems.
    /// </summary>
    public interface Empi {
        /// <summary>
        /// Retrieves related patient identifiers for an EMPI-keyed identifier.
        /// </summary>
        /// <param name="patientId">The EMPI identifier of the patient</param>
        /// <returns>And array of identifiers</returns>
        String[] MapPatientId(String patientId);
    }
} // namespace EvnoRex.Cds
