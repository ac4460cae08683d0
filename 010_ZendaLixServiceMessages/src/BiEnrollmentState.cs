/*
 * The four states take values 0 to 3 in declaration order; each alias below equals one of them, so
 * code comparing either name matches.
 */
namespace ZendaLix.ServiceMessages {
    public enum BIEnrollmentState {
        NotEnrolled,
        EnrolledWithThisProfile,
        EnrolledWithKnownProfile,
        EnrolledWithUnknownProfile,

        // The service's names (013 MsgQueryEnrollment, after TelroRel's VSC.EnrollmentProfileResult), same values.
        NO_ENROLLMENT = NotEnrolled,
        VALID_ENROLLMENT = EnrolledWithThisProfile,
        SYSTEM_NOT_PREPARED = EnrolledWithKnownProfile,
        WRONG_ENROLLMENT = EnrolledWithUnknownProfile
    }
}
