namespace FyberPlugin
{
        /// <summary>
        /// Declaration order fixes each member's underlying integer, so new members belong at the
        /// end unless stored values are remapped.
        /// </summary>
        public enum UserGender
        {
            // User Gender specification
            male,
            female,
            /// <summary>
            /// Per its own note, other stands in for a gender the user did not give.
            /// </summary>
            other // Treated as null, to use in case of --"wish not to tell"-- or "not available"
        };

        public enum UserMaritalStatus
        {
            // User Marital Status speceification

            single,
            relationship,
            married,
            divorced,
            engaged
        };

        public enum UserEthnicity
        {
            // User Ethnicity specification
            asian,
            black,
            hispanic,
            indian,
            middle_eastern,
            native_american,
            pacific_islander,
            white,
            other
        };

        public enum UserEducation
        {
            // User Education specification
            other,              // Unknown/Not available,
            none,               // No education and/or lower the high-school,
            high_school,        // Finished high-school,
            in_college,         // Currently in college,
            some_college,       // Attended some college yet did't finished it yet,
            associates,         // Finished with 2 years (or equivalent) degree,
            bachelors,          // Finished with 4 years (or equivalent) degree,
            masters,            // Finished master's degree,
            doctorate           // Finished Doctorate degree
        };

        public enum UserSexualOrientation
        {
            // User Sexual Orientation spceification

            straight,
            bisexual,
            gay,
            /// <summary>
            /// Unknown sits last, so it is not the enum's default value; the default is straight.
            /// </summary>
            unknown
        };

        public enum UserConnection
        {
                // User connection speceification
            wifi,
            three_g
        };

}
