namespace ZendaLix.ServiceMessages {
    /// <summary>
    /// No string converter, so this goes over JSON as its integer. Reordering members changes the
    /// meaning.
    /// </summary>
    public enum BIEnrollmentState {
        NotEnrolled,
        EnrolledWithThisProfile,
        EnrolledWithKnownProfile,
        EnrolledWithUnknownProfile
    }
}
