#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace SweetSurvey.Models
{
    /// <summary>
    /// There are no comments for Editor in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="SweetSurveyModel", Name="Editor")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Editor : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Editor object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static Editor CreateEditor(global::System.String id)
        {
            return new Editor { Id = id };
        }

        #endregion

        #region Primitive Properties

        private string _Id;
        /// <summary>
        /// There are no comments for Id in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Id");
                }
            }
        }

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for Surveys in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SweetSurveyModel", "EditorSurvey", "Survey")]
        public EntityCollection<Survey> Surveys
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Survey>("SweetSurveyModel.EditorSurvey", "Survey");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Survey>("SweetSurveyModel.EditorSurvey", "Survey", value);
                }
            }
        }

        #endregion
    }
    
    [EdmEntityTypeAttribute(NamespaceName="SweetSurveyModel", Name="Option")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Option : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Option object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="questionId">Initial value of the QuestionId property.</param>
        /// <param name="text">Initial value of the Text property.</param>
        /// <param name="index">Initial value of the Index property.</param>
        public static Option CreateOption(global::System.String id, global::System.String questionId, global::System.String text, global::System.Int16 index)
        {
            return new Option { Id = id, QuestionId = questionId, Text = text, Index = index };
        }

        #endregion

        #region Primitive Properties

        private string _Id;
        /// <summary>
        /// There are no comments for Id in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Id");
                }
            }
        }

        private string _QuestionId;
        /// <summary>
        /// There are no comments for QuestionId in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String QuestionId
        {
            get
            {
                return _QuestionId;
            }
            set
            {
                ReportPropertyChanging("QuestionId");
                _QuestionId = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("QuestionId");
            }
        }

        private string _Text;
        /// <summary>
        /// There are no comments for Text in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Text
        {
            get
            {
                return _Text;
            }
            set
            {
                ReportPropertyChanging("Text");
                _Text = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Text");
            }
        }

        private short _Index;
        /// <summary>
        /// There are no comments for Index in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 Index
        {
            get
            {
                return _Index;
            }
            set
            {
                ReportPropertyChanging("Index");
                _Index = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Index");
            }
        }

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for Question in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SweetSurveyModel", "QuestionOption", "Question")]
        public Question Question
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Question>("SweetSurveyModel.QuestionOption", "Question").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Question>("SweetSurveyModel.QuestionOption", "Question").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for Question in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Question> QuestionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Question>("SweetSurveyModel.QuestionOption", "Question");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Question>("SweetSurveyModel.QuestionOption", "Question", value);
                }
            }
        }
    
        /// <summary>
        /// There are no comments for Answers in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SweetSurveyModel", "OptionAnswer", "Answer")]
        public EntityCollection<Answer> Answers
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Answer>("SweetSurveyModel.OptionAnswer", "Answer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Answer>("SweetSurveyModel.OptionAnswer", "Answer", value);
                }
            }
        }

        #endregion
    }
}
