/*
 * Holds one comment as three separately settable values: the author's name, the timestamp and the
 * text. Report keeps these in its Comments array. Nothing is validated or defaulted, so both
 * strings start null and Date starts at DateTime.MinValue until assigned.
 */
using System;

namespace EvnoRex.Cds {
    public class Comment {
        private String username_;
        private DateTime date_;
        private String content_;

        public String UserName {
            get {
                return this.username_;
            }

            set {
                this.username_ = value;
            }
        }

        public DateTime Date {
            get {
                return this.date_;
            }

            set {
                this.date_ = value;
            }
        }

        public String Content {
            get {
                return this.content_;
            }

            set {
                this.content_ = value;
            }
        }
    }
} // namespace EvnoRex.Cds
